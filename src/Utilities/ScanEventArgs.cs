/*
 * Event data carrying one scanned code string to its handlers.
 */
using System;

namespace Gunslinger.Utilities
{
	public class ScanEventArgs : EventArgs
	{
		public string Code
		{
			get;
			set;
		}

		public ScanEventArgs()
		{
		}
	}
}
