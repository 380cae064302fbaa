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
        public const int RemoveFromMainCounter = 3;         // LocalStartTx (a port's Start Transmit button)
        public const int HideFromTree = 4;                  // LocalStopTx (a port's Stop Transmit button)
        public const int StopTx_2 = 5;                      // LocalPauseTx
        public const int StartTx_2 = 6;                     // LocalResumeTx
        public const int TxStarting = 7;                    // GlobalStartTx
        public const int TxStopping = 8;                    // GlobalStopTx
        public const int OnCaptureStarting = 11;            // CaptureStart
        public const int OnCaptureStoping = 12;             // CaptureStop
        public const int Learning = 13;                     // Learning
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
