/*
 * Runs the SMS send window as the application's main form, on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace Send_SMSMessage
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run( new frmSendSMSMessage() );
		}
	}
}
