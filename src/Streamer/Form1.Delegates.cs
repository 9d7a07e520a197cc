using System;
using System.Diagnostics;  // for Process
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Timers;

namespace Streamer
{
	public partial class Form1 : Form
    {
		//  addTextToRxTextCallback is used to update the rxText box with incoming data
		//  it is invoked only once per data packet from the controller, and contains the
		//  entire packet.
		private delegate void addTextToRxTextCallback (string s);
		// used to invoke the re-enable of callbacks from the ios08 object when done
		private delegate void finishUpdateHcs08Callback ();

		// callbacks for the main streamer class events. 
		// We need to update the user interface using the main thread, since Streamer is not running
		// there. We use controlName.Invoke(DelegateCall(eventArgs))
		private delegate void spcCallback(object sender, PropertyChangedEventArgs e);
		/// <summary>
		/// Matches the PropertyChanged handler signature, so the handler can pass itself to Invoke
		/// and run again on the UI thread.
		/// </summary>
		private delegate void streamer_PropertyChangedCallback (object sender, PropertyChangedEventArgs e);
		private delegate void streamer_SyncEventCallback(string s);

		//  used to invoke the setting machineBusy indicator
		private delegate void timer_ElapsedCallback (object sender, ElapsedEventArgs e);

		//	top left corner of the main streamer window --- saved whne the program closes.  Also help us
		//	make sure the Streamer window is visible on the display
		[StructLayout (LayoutKind.Sequential)]
		public class RECT :ICloneable
		{
			/// <summary>
			/// Sequential layout keeps the fields in the order Left, Top, Right, Bottom; reordering
			/// them changes the layout when the structure is marshalled.
			/// </summary>
			public int Left;        // x position of upper-left corner
			public int Top;         // y position of upper-left corner
			public int Right;       // x position of lower-right corner
			public int Bottom;      // y position of lower-right corner

			/// <summary>
			/// Builds a new RECT with the four fields copied, so later edits to the copy leave this
			/// one unchanged.
			/// </summary>
			public object Clone()
            {
				RECT rct = new RECT ();
				rct.Top = this.Top;
				rct.Bottom = this.Bottom;
				rct.Left = this.Left;
				rct.Right = this.Right;
				return rct;
            }
		}
    }
}
