/*
 * Helpers that let each test drive the SMS window as a user would. Window.Run builds and shows the
 * form on its own STA thread, runs the test there and rethrows any failure to the caller; Get
 * reaches the form's private controls by field name, and Click, Enter and Choose act on them.
 * Dialogs answers the modal dialogs that a Click opens, so it must exist before that Click, and Db
 * seeds and reads the tables through ODBC. Parallel runs are turned off because every test shares
 * these tables and the file at IniFile.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Send_SMSMessage;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Send_SMSMessage.Tests
{
	/// <summary>
	/// The window as Program makes it, shown on a thread of its own, with its controls reached by
	/// their names.
	/// </summary>
	public class Window
	{
		/// <summary>
		/// Deleted by tests that check which sender the window starts with, so no number kept by an
		/// earlier run applies.
		/// </summary>
		public const string IniFile = "C:\\\\SMSSendNumber.ini";

		public frmSendSMSMessage Form;

		public static void Run( Action<Window> test )
		{
			Exception error = null;
			// WinForms controls need a single-threaded apartment, so the form is built and tested
			// on a thread set to STA.
			Thread thread = new Thread( () =>
			{
				Window window = new Window();
				try
				{
					window.Start();
					test( window );
				}
				catch( Exception e )
				{
					error = e;
				}
				finally
				{
					// Closing in finally ends the window whether the test passed or failed, so the
					// next Run starts with a fresh form.
					window.Form.Close();
				}
			} );
			thread.SetApartmentState( ApartmentState.STA );
			thread.Start();
			thread.Join();
			// ExceptionDispatchInfo rethrows the stored exception with its own stack trace, so
			// xUnit reports the assertion that failed inside the test.
			if( error != null ) ExceptionDispatchInfo.Capture( error ).Throw();
		}

		public void Start()
		{
			Form = new frmSendSMSMessage();
			Form.Show();
			// DoEvents runs the messages that showing the form queued before the test looks at it.
			Application.DoEvents();
		}

		public T Get<T>( string name )
		{
			// Only private instance fields declared on frmSendSMSMessage are found; a wrong name
			// makes GetField return null and the call fail.
			return (T)typeof( frmSendSMSMessage ).GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( Form );
		}

		public void Click( string button )
		{
			Get<Button>( button ).PerformClick();
			Application.DoEvents();
		}

		public void Enter( string textBox, string text )
		{
			TextBox box = Get<TextBox>( textBox );
			box.Text = text;
			// The protected OnKeyDown is invoked with Return, so the box's KeyDown handlers run as
			// though Enter had been pressed; no KeyPress or KeyUp follows.
			typeof( Control ).GetMethod( "OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( box, new object[] { new KeyEventArgs( Keys.Return ) } );
		}

		public void Choose( string comboBox, string item )
		{
			ComboBox combo = Get<ComboBox>( comboBox );
			// The first item whose text contains the given piece is chosen, so "[10]" picks the
			// item holding that bracketed code; First throws when nothing matches.
			combo.SelectedIndex = combo.Items.IndexOf( combo.Items.Cast<object>().First( i => i.ToString().Contains( item ) ) );
		}

		public string Status
		{
			get { return Get<ToolStripStatusLabel>( "status" ).Text; }
		}

		public static List<string> Values( SpreadGrid.WinGrid grid, string column )
		{
			FarPoint.Win.Spread.SheetView sheet = grid.winSpread_Sheet1;
			// Convert.ToString turns an empty cell's null into "" and a checked box's true into
			// "True", which is why the tests compare check columns with "True" and "".
			return Enumerable.Range( 0, sheet.Rows.Count ).Select( i => Convert.ToString( sheet.Cells[i, sheet.Columns[column].Index].Value ) ).ToList();
		}

		public List<string> Values( string grid, string column )
		{
			return Values( Get<SpreadGrid.WinGrid>( grid ), column );
		}

		public void SetCell( string grid, int row, string column, object value )
		{
			FarPoint.Win.Spread.SheetView sheet = Get<SpreadGrid.WinGrid>( grid ).winSpread_Sheet1;
			sheet.Cells[row, sheet.Columns[column].Index].Value = value;
		}
	}

	/// <summary>
	/// Answers the modal dialogs that the window opens, in turn, from a WinForms timer that ticks
	/// inside their message loop, and keeps the text of each.
	/// </summary>
	public class Dialogs : IDisposable
	{
		/// <summary>
		/// A WinForms timer ticks on the window's thread, so it runs inside the message loop of
		/// whichever modal dialog is open while Click waits.
		/// </summary>
		private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		private readonly Queue<Action<Form>> answers;
		private readonly List<Form> answered = new List<Form>();

		public readonly List<string> Texts = new List<string>();

		public Dialogs( params Action<Form>[] answers )
		{
			this.answers = new Queue<Action<Form>>( answers );
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// The newest open modal form not yet handled is taken and each tick answers at
				// most one, so answers go to dialogs in the order they appear.
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault( f => f.Modal && !answered.Contains( f ) );
				if( dialog == null || this.answers.Count == 0 ) return;
				answered.Add( dialog );
				// Mono's MessageBox draws its text itself and keeps it in msgbox_text.
				FieldInfo message = dialog.GetType().GetField( "msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance );
				Texts.Add( message != null ? (string)message.GetValue( dialog ) : dialog.Text );
				this.answers.Dequeue()( dialog );
			};
			timer.Start();
		}

		public static Action<Form> Press( DialogResult result )
		{
			// Setting DialogResult on a modal form closes it with that result.
			return dialog => dialog.DialogResult = result;
		}

		public static Action<Form> Type( string text )
		{
			return dialog =>
			{
				dialog.Controls.OfType<TextBox>().First().Text = text;
				dialog.DialogResult = DialogResult.OK;
			};
		}

		public void Dispose()
		{
			timer.Dispose();
			// Fails the test when fewer dialogs appeared than answers were given.
			Assert.Empty( answers );
		}
	}

	/// <summary>
	/// The window's own database and the DB2 host, reached through ODBC with the connection strings
	/// of App.config.
	/// </summary>
	public static class Db
	{
		public static int Exec( string sql, params object[] values )
		{
			using( OdbcConnection connection = Open( "MSSQL" ) )
			{
				// Each call opens and closes its own connection; values bind to the ? marks in the
				// order given.
				return Command( connection, sql, values ).ExecuteNonQuery();
			}
		}

		public static List<string> Column( string sql, params object[] values )
		{
			using( OdbcConnection connection = Open( "MSSQL" ) )
			{
				DataTable table = new DataTable();
				new OdbcDataAdapter( Command( connection, sql, values ) ).Fill( table );
				// Only the first column of each row is kept, as a string, with a null value read
				// as "".
				return table.Rows.Cast<DataRow>().Select( r => Convert.ToString( r[0] ) ).ToList();
			}
		}

		public static OdbcConnection Open( string name )
		{
			OdbcConnection connection = new OdbcConnection( ConfigurationManager.ConnectionStrings[name].ConnectionString );
			connection.Open();
			return connection;
		}

		public static OdbcCommand Command( OdbcConnection connection, string sql, params object[] values )
		{
			OdbcCommand command = new OdbcCommand( sql, connection );
			// ODBC binds parameters by position, so the names are all "?" and only the order
			// counts.
			foreach( object value in values ) command.Parameters.AddWithValue( "?", value );
			return command;
		}

		/// <summary>
		/// Departments under each category, the four left-out codes, and staff: two numbered, one
		/// without a number, and numbers starting with T, P, R and S.
		/// </summary>
		public static void LoadStaff()
		{
			Exec( "DELETE FROM FENBETO_ADDEPP" );
			Exec( "DELETE FROM FENBETO_AKSAWP" );
			Exec( "INSERT INTO FENBETO_ADDEPP VALUES ('1010', '업무관리부', '1', '10'), ('1020', '검사1팀', '1', '20'), ('1030', '학술팀', '1', '30'), " +
				"('1040', '강남사무소', '2', '40'), ('2001', '서울영업소', '2', ''), ('2990', '기타영업소', '2', ''), ('3011', '도봉영업소', '3', '40'), " +
				"('3027', '자재부', '3', '40'), ('3028', '지원부', '3', '40'), ('301A', '도봉팩소장', '3', '40'), ('301B', '도봉습도소장', '3', '40'), ('3100', '외부', '3', '')" );
			Exec( "INSERT INTO FENBETO_AKSAWP VALUES ('A001', '김민수', '1010', '', '010-1001-5678'), ('A002', '이민정', '1010', '', ''), " +
				"('T001', '박민호', '1010', '', '010-1101-5678'), ('P001', '최민', '1010', '', '010-1102-5678'), ('R001', '정민', '1010', '', '010-1103-5678'), " +
				"('S001', '강민', '1010', '', '010-1104-5678'), ('A003', '박영희', '1020', '', '010-1003-5678'), ('A004', '최지훈', '2001', '', '010-1004-5678')" );
		}

		public static void LoadSenders( params string[] numbers )
		{
			Exec( "DELETE FROM FENBETO_GA02DP" );
			foreach( string number in numbers ) Exec( "INSERT INTO FENBETO_GA02DP (PHONENUMBER) VALUES (?)", number );
		}
	}
}
