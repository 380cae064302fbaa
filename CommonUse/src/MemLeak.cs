/*
 * Turns on the debug C runtime's heap tracking and leak reports through P/Invoke into
 * UCRTBASED.DLL, the debug universal CRT, so these calls need that runtime to be loadable. Call
 * StartMemLeakLogging before the allocations to be watched; StopMemLeakLogging then dumps every
 * block still allocated.
 */
using System.Runtime.InteropServices;

namespace CommonUse
{
	public class MemLeak
	{
		[DllImport("UCRTBASED.DLL", SetLastError = true)]
		private static extern int _CrtDumpMemoryLeaks();

		[DllImport("UCRTBASED.DLL")]
		private static extern int _CrtSetDbgFlag(int newFlag);

		[DllImport("UCRTBASED.DLL")]
		private static extern int _CrtSetReportMode(int reportType, int reportMode);

		[DllImport("UCRTBASED.DLL")]
		private static extern int _CrtSetBreakAlloc(int alloc_num);

		static int _CRTDBG_ALLOC_MEM_DF			= 0x01;
		static int _CRTDBG_LEAK_CHECK_DF		= 0x20;
		static int _CRTDBG_MODE_DEBUG			= 0x00000002;   /* Send to debug output */
		static int _CRTDBG_MODE_WNDW			= 0x00000004;   /* Send to message box */
		static int _CRT_WARN					= 0;
		static int _CRT_ERROR					= 1;
		static int _CRT_ASSERT					= 2;

		public static void StartMemLeakLogging()
		{
			// 0x01 | 0x20 enables allocation tracking and an automatic leak check when the process
			// exits.
			_CrtSetDbgFlag(_CRTDBG_ALLOC_MEM_DF | _CRTDBG_LEAK_CHECK_DF);
			_CrtSetReportMode(_CRT_ERROR | _CRT_WARN | _CRT_ASSERT, _CRTDBG_MODE_DEBUG);
		}

		public static void StopMemLeakLogging()
		{
			// Adds the message-box mode to debug output, so the dump that follows is also shown in
			// a window.
			_CrtSetReportMode(_CRT_ERROR | _CRT_WARN | _CRT_ASSERT, _CRTDBG_MODE_DEBUG | _CRTDBG_MODE_WNDW);
			_CrtDumpMemoryLeaks();
		}

		/// <summary>
		/// Returns the previous break number; pass the allocation number shown in a leak dump to
		/// stop the debugger when that allocation happens again.
		/// </summary>
		public static int CrtSetBreakAlloc(int alloc_num)
		{
			return _CrtSetBreakAlloc(alloc_num);
		}
	}
}
