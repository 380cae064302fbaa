using System;

namespace CommonUse
{
	public class CommonUseEventArgs : EventArgs
	{
		public int			type;			// Event 종류
		public PortBase[]	ports;
		public object[]		datas;
		public object[]		parameters;

		public ushort		cid;
		public byte			bid;
		public byte			pid;

		public object		data;
		public object		parameter;

		public delegate void EventHandler(object sender, CommonUseEventArgs e);

		
		public static void PostEvent(object sender, EventHandler event_handler, int type, ushort cid, byte bid, byte pid, 
			object data = null, object parameter = null, bool timer_send = false)
		{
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
