namespace CommonUse
{
    /// <summary>
    /// Event codes the main counter form posts to its host (passed as int without a cast). The
    /// numbers are those of CounterForm.MainCounterForm.EventType, on which the host switches.
    /// </summary>
    public static class CounterFormEvent
    {
        public const int OnSavingFile = 0;                  // Save
        public const int OnClearingCounter = 1;             // ClearCounter
        public const int RemoveFromMainCounter = 2;         // ResetPHY
        public const int StartTx_2 = 3;                     // LocalStartTx
        public const int StopTx_2 = 4;                      // LocalStopTx
        public const int TxStarting = 7;                    // GlobalStartTx
        public const int TxStopping = 8;                    // GlobalStopTx
        public const int OnCaptureStarting = 11;            // CaptureStart
        public const int OnCaptureStoping = 12;             // CaptureStop
        public const int Learning = 13;                     // Learning
        public const int HideFromTree = 15;                 // NewCounter
        public const int SetFormFloat = 16;                 // FloatWindow
        public const int RestoreFormFloat = 17;             // RestoreWindow
        public const int ChangeWindowTitle = 20;            // ModifySpecificCounterName
        public const int OnGroupIDSelectChanged = 21;       // GroupIDChanged
        public const int MainCounterSettingChanged = 22;    // ConfigChanged
    }

    /// <summary>Why a port's task is given up.</summary>
    public enum EventType
    {
        Disconnect,
        Release,
    }
}
