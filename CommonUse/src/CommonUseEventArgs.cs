/*
 * Carries an event from a sender to one handler delegate. Each PostEvent overload fills a new
 * CommonUseEventArgs and calls the handler directly, so the handler has already run when PostEvent
 * returns. The overloads fill different groups of fields: a cid/bid/pid address with one
 * data/parameter pair, a data/parameter pair alone, or arrays of ports, datas and parameters.
 * Fields an overload does not set keep their defaults (0 or null). The nested constants give
 * senders and receivers numbers to put in type.
 */
using System;

namespace CommonUse
{
	public class CommonUseEventArgs : EventArgs
	{
		public int			type;			// Event 종류
		public PortBase[]	ports;
		public object[]		datas;
		public object[]		parameters;

		/// <summary>
		/// Set only by the first PostEvent overload; the other two leave them at 0.
		/// </summary>
		public ushort		cid;
		public byte			bid;
		public byte			pid;

		public object		data;
		public object		parameter;

		public delegate void EventHandler(object sender, CommonUseEventArgs e);

		// Codes a controller posts to its main form: the numbers of the controllers' own EventType.
		public static class OP { public const int ENTER_FLOATMODE = 6, ENTER_NORMAL = 8; }
		public static class EventId { public const int MainMDI_ChildFormOpen = 4, MainMDI_ChildFormShow = 8; }
		public enum EventType { TaskForm_Create = 8 }
		public enum EventID { ID_ShowMainTree = 4, ID_ShowModuleInformationForm = 8, ID_ConfigFileSaved = 14 }

		// Codes a task reads from BrineTia.NuDevice: the numbers of NuDevice.EventType.
		public enum NuDeviceEvent { CAP_DONE = 4, STOP_DONE = 5, CAP_START = 10, CAP_STOP = 11, RMMODULE_PKTCAPTURED = 12, PORT_DBG_REPORT_RESULT = 17 }
		public enum event_type { stop_report = 4, stop_task = 5, pkt_captured = 12, ping_report = 18 }

		
		public static void PostEvent(object sender, EventHandler event_handler, int type, ushort cid, byte bid, byte pid, 
			object data = null, object parameter = null, bool timer_send = false)
		{
			// A null handler means nobody subscribed, so no event object is built.
			if (event_handler == null)
				return;

			CommonUseEventArgs e = new CommonUseEventArgs();
			e.type		= type;
			e.cid		= cid;
			e.bid		= bid;
			e.pid		= pid;
			e.data		= data;
			e.parameter	= parameter;

			event_handler(sender, e);
		}

		public static void PostEvent(object sender, EventHandler event_handler, int type,
			object data = null, object parameter = null, bool timer_send = false)
		{
			if (event_handler == null)
				return;

			CommonUseEventArgs e = new CommonUseEventArgs();
			e.type = type;
			e.data = data;
			e.parameter = parameter;

			event_handler(sender, e);
		}

		/// <summary>
		/// The arrays are stored as given, not copied, so the handler sees the caller's own arrays.
		/// </summary>
		public static void PostEvent(object sender, EventHandler event_handler, int type, PortBase[] ports,
			object[] datas = null, object[] parameters = null, bool timer_send = false)
		{
			if (event_handler == null)
				return;

			CommonUseEventArgs e = new CommonUseEventArgs();
			e.type		= type;
			e.ports		= ports;
			e.datas		= datas;
			e.parameters = parameters;

			event_handler(sender, e);
		}
	}
}
