/*
 * Each test seeds the shared tables through Db, then drives a fresh window through Window.Run and
 * checks grids, dialog texts, the status line and the rows written. A Dialogs object wraps each
 * Click or Enter that opens a modal dialog, since that call does not return until the dialog
 * closes, and its answers are listed in the order the dialogs appear. Expected department and
 * staff lists come from the rows of Db.LoadStaff, after the window leaves some staff out.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Send_SMSMessage.Tests
{
	/// <summary>
	/// One test for each task of the window, then the rules those tasks rest on.
	/// </summary>
	public class WindowTests
	{
		/// <summary>
		/// The refusal text for a typed number, compared with what Dialogs read from the message
		/// box.
		/// </summary>
		private const string NotValid = "유효하지않는 번호입니다.";

		[Fact]
		public void Start_LoadsSendersGroupsAndColumns()
		{
			// With no kept sender the window must select the first number.
			File.Delete( Window.IniFile );
			Db.LoadSenders( "031-700-2000", "02-2000-1000" );
			Db.Exec( "DELETE FROM FENBETO_GRPLIST" );
			// G1 has two rows, so the group box must still list each name once.
			Db.Exec( "INSERT INTO FENBETO_GRPLIST VALUES ('G1', 'A001', '', '', '', ''), ('G1', 'A002', '', '', '', ''), ('G2', '', '', '', '', '')" );

			Window.Run( w =>
			{
				string address = System.Net.Dns.GetHostEntry( System.Net.Dns.GetHostName() ).AddressList[0].ToString();
				Assert.Contains( "[ ip address : " + address + "]", w.Form.Text );
				ComboBox senders = w.Get<ComboBox>( "cboPhoneNumber" );
				// Senders appear in the order they were loaded, and the first is selected because
				// the file at IniFile was deleted.
				Assert.Equal( new[] { "031-700-2000", "02-2000-1000" }, senders.Items.Cast<string>() );
				Assert.Equal( "031-700-2000", senders.Text );
				ComboBox groups = w.Get<ComboBox>( "cboGrp" );
				Assert.Equal( new[] { "G1", "G2" }, groups.Items.Cast<string>().OrderBy( g => g ) );
				Assert.Equal( -1, groups.SelectedIndex );
				Assert.Equal( new[] { "CHK", "ADDECD", "ADDENM", "AKSANO", "AKSANM", "ALCELL" }, w.Get<SpreadGrid.WinGrid>( "spdList" ).winSpread_Sheet1.Columns.Cast<DataGridViewColumn>().Select( c => c.Name ) );
				Assert.Equal( new[] { "ADDECD", "ADDENM" }, w.Get<SpreadGrid.WinGrid>( "spdBSCD" ).winSpread_Sheet1.Columns.Cast<DataGridViewColumn>().Select( c => c.Name ) );
			} );
		}

		[Fact]
		public void Sync_RefillsFromDb2AfterYesOnly()
		{
			Db.LoadStaff();
			Db.LoadSenders( "02-0000-0000" );

			Action unchanged = () =>
			{
				Assert.Equal( new[] { "02-0000-0000" }, Db.Column( "SELECT PHONENUMBER FROM FENBETO_GA02DP" ) );
				// Twelve and eight are the department and staff counts that Db.LoadStaff inserts.
				Assert.Equal( 12, Db.Column( "SELECT ADDECD FROM FENBETO_ADDEPP" ).Count );
				Assert.Equal( 8, Db.Column( "SELECT AKSANO FROM FENBETO_AKSAWP" ).Count );
			};

			Window.Run( w =>
			{
				// Answering No to the confirmation leaves all three tables untouched.
				using( Dialogs dialogs = new Dialogs( Dialogs.Press( DialogResult.No ) ) ) w.Click( "btnSynchronization" );
				unchanged();

				// A host that refuses the login shows its error, and a host row that the local table
				// cannot hold rolls the sync back: either way the local tables stay as they were.
				using( OdbcConnection host = Db.Open( "DB2" ) )
				{
					try
					{
						// CONNECTION LIMIT 0 on the host database makes new logins fail.
						Db.Command( host, "ALTER DATABASE sldblib CONNECTION LIMIT 0" ).ExecuteNonQuery();
						// Closing the window's own host connection makes the sync log in afresh
						// and so meet the limit.
						w.Get<OdbcConnection>( "mDbConnection" ).Close();
						// The second answer closes the message box that shows the login error.
						using( Dialogs dialogs = new Dialogs( Dialogs.Press( DialogResult.Yes ), Dialogs.Press( DialogResult.OK ) ) ) w.Click( "btnSynchronization" );
						unchanged();

						// The limit is lifted and one host staff row with a matching number row is
						// added, holding two numbers joined by a comma and base64-encoded.
						Db.Command( host, "ALTER DATABASE sldblib CONNECTION LIMIT -1; INSERT INTO SLDBLIB.AKSAWP VALUES ('A010', '김두번', 'R1', '1010', '', ''); " +
							"INSERT INTO SLDBLIB.AKSAWQ VALUES ('A010', encode(convert_to('010-1010-5678, 010-2020-5678', 'UTF8'), 'base64'))" ).ExecuteNonQuery();
						// The OdbcException escapes from the click handler through PerformClick,
						// so it is expected here rather than shown in a dialog.
						using( Dialogs dialogs = new Dialogs( Dialogs.Press( DialogResult.Yes ) ) ) Assert.Throws<OdbcException>( () => w.Click( "btnSynchronization" ) );
						unchanged();
					}
					finally
					{
						// Runs whether or not the steps above failed, so later tests meet the host
						// as it was.
						Db.Command( host, "ALTER DATABASE sldblib CONNECTION LIMIT -1; DELETE FROM SLDBLIB.AKSAWP WHERE AKSANO = 'A010'; DELETE FROM SLDBLIB.AKSAWQ WHERE ALSANO = 'A010'" ).ExecuteNonQuery();
					}
				}

				using( Dialogs dialogs = new Dialogs( Dialogs.Press( DialogResult.Yes ) ) ) w.Click( "btnSynchronization" );
				Assert.Equal( "Message :  동기화 작업이 완료 되었습니다.", w.Status );
				// The senders are refilled from the host in ISEQ order, replacing the one loaded
				// number, and the window's box follows.
				Assert.Equal( new[] { "031-700-2000", "02-2000-1000" }, Db.Column( "SELECT PHONENUMBER FROM FENBETO_GA02DP ORDER BY ISEQ" ) );
				Assert.Equal( new[] { "031-700-2000", "02-2000-1000" }, w.Get<ComboBox>( "cboPhoneNumber" ).Items.Cast<string>() );
				// Twelve departments become fourteen after the sync.
				Assert.Equal( 14, Db.Column( "SELECT ADDECD FROM FENBETO_ADDEPP" ).Count );
				// Only company K's staff with AKTESA and AKEXT3 blank and no T, P, R or S number, numbers decoded.
				Assert.Equal( new[] { "A001 1010 010-1001-5678", "A003 1020 ", "A005 3011 010-1005-5678" },
					Db.Column( "SELECT AKSANO || ' ' || AKDECD || ' ' || ALCELL FROM FENBETO_AKSAWP WHERE AKSANO IN ('A001', 'A003', 'A005', 'A007', 'A008', 'A009', 'T001', 'S001') ORDER BY AKSANO" ) );
			} );
		}

		[Fact]
		public void DepartmentCategory_ListsEachItemsDepartmentsAndTheirStaff()
		{
			Db.LoadStaff();

			Window.Run( w =>
			{
				Dictionary<string, string[]> expected = new Dictionary<string, string[]>
				{
					{ "[00]", new[] { "1010", "1020", "1030", "1040", "3011" } },
					{ "[10]", new[] { "1010" } },
					{ "[20]", new[] { "1020" } },
					{ "[30]", new[] { "1030" } },
					{ "[40]", new[] { "1040", "2001", "2990", "3011" } },
					{ "[50]", new[] { "3011" } },
				};
				foreach( KeyValuePair<string, string[]> item in expected )
				{
					w.Choose( "cboGBN", item.Key );
					// Each list is compared whole, so the order the window gives matters, not only
					// the codes.
					Assert.Equal( item.Value, w.Values( "spdBSCD", "ADDECD" ) );
				}

				w.Choose( "cboGBN", "[10]" );
				// Of the six staff in 1010, the four whose staff numbers start with T, P, R or S
				// are left out, leaving A001 and A002.
				Assert.Equal( new[] { "A001", "A002" }, w.Values( "spdList", "AKSANO" ) );
				// A001 has a phone number and comes checked; A002 has none and its check cell
				// stays null, read as "".
				Assert.Equal( new[] { "True", "" }, w.Values( "spdList", "CHK" ) );
				Assert.Equal( new[] { "업무관리부", "업무관리부" }, w.Values( "spdList", "ADDENM" ) );
			} );
		}

		[Fact]
		public void DepartmentDialog_FillsBothGridsWithTheChosenOnly()
		{
			Db.LoadStaff();

			Window.Run( w =>
			{
				w.Choose( "cboGBN", "[40]" );
				// Closing the picker without 확인 leaves both grids as category [40] filled them.
				using( Dialogs dialogs = new Dialogs( dialog => dialog.Close() ) ) w.Click( "btnBSCD" );
				Assert.Equal( new[] { "1040", "2001", "2990", "3011" }, w.Values( "spdBSCD", "ADDECD" ) );
				Assert.Equal( new[] { "A004" }, w.Values( "spdList", "AKSANO" ) );

				using( Dialogs dialogs = new Dialogs( dialog =>
				{
					SpreadGrid.WinGrid grid = dialog.Controls.OfType<SpreadGrid.WinGrid>().First();
					List<string> codes = Window.Values( grid, "ADDECD" );
					// The picker lists all twelve departments, not only those of the chosen
					// category.
					Assert.Equal( 12, codes.Count );
					grid.winSpread_Sheet1.Cells[codes.IndexOf( "1010" ), grid.winSpread_Sheet1.Columns["CHK"].Index].Value = true;
					grid.winSpread_Sheet1.Cells[codes.IndexOf( "1020" ), grid.winSpread_Sheet1.Columns["CHK"].Index].Value = true;
					dialog.Controls.OfType<Button>().First( b => b.Text == "확인" ).PerformClick();
				} ) ) w.Click( "btnBSCD" );
				Assert.Equal( new[] { "1010", "1020" }, w.Values( "spdBSCD", "ADDECD" ) );
				Assert.Equal( new[] { "검사1팀" }, w.Values( "spdBSCD", "ADDENM" ).Skip( 1 ) );
				// A001 and A002 come from 1010 and A003 from 1020; 1010's T, P, R and S staff are
				// again left out.
				Assert.Equal( new[] { "A001", "A002", "A003" }, w.Values( "spdList", "AKSANO" ) );
			} );
		}

		[Fact]
		public void NameSearch_ReplacesTheListWithMatchingStaff()
		{
			Db.LoadStaff();

			Window.Run( w =>
			{
				w.Choose( "cboGBN", "[20]" );
				// The spaces around the text do not stop matches, and the chosen category [20]
				// does not limit them: both names found are in department 1010, whose other
				// matching names belong to T, P, R or S staff and are left out.
				w.Enter( "txtUSER", " 민 " );
				// Sorted, since the order of the results is not checked.
				Assert.Equal( new[] { "김민수", "이민정" }, w.Values( "spdList", "AKSANM" ).OrderBy( n => n ) );
			} );
		}

		[Fact]
		public void TypedNumber_AddsACheckedRowOrRefuses()
		{
			Window.Run( w =>
			{
				w.Enter( "txtPhoneNumber", "010-2222 3333" );
				// The number is kept as typed, space included, in a checked row.
				Assert.Equal( new[] { "010-2222 3333" }, w.Values( "spdList", "ALCELL" ) );
				Assert.Equal( new[] { "True" }, w.Values( "spdList", "CHK" ) );

				using( Dialogs dialogs = new Dialogs( Dialogs.Press( DialogResult.OK ) ) )
				{
					w.Enter( "txtPhoneNumber", "011-2222-3333" );
					Assert.Equal( new[] { NotValid }, dialogs.Texts );
				}
				Assert.Single( w.Values( "spdList", "ALCELL" ) );
			} );
		}

		[Fact]
		public void TypedNumber_RefusesShortLongAndNonDigitNumbers()
		{
			Window.Run( w =>
			{
				// Too short, twelve digits, and a letter among the digits.
				string[] numbers = { "01", "010-2222-33334", "010-2222-333a" };
				using( Dialogs dialogs = new Dialogs( numbers.Select( n => Dialogs.Press( DialogResult.OK ) ).ToArray() ) )
				{
					foreach( string number in numbers ) w.Enter( "txtPhoneNumber", number );
					Assert.Equal( new[] { NotValid, NotValid, NotValid }, dialogs.Texts );
				}
				Assert.Empty( w.Values( "spdList", "ALCELL" ) );
			} );
		}

		[Fact]
		public void CheckAll_TogglesRowsWithANumber()
		{
			Db.LoadStaff();

			Window.Run( w =>
			{
				w.Choose( "cboGBN", "[10]" );
				CheckBox all = w.Get<CheckBox>( "chk" );
				all.Checked = true;
				all.Checked = false;
				// The box sets every row that has a number; A002, with none, stays null either
				// way.
				Assert.Equal( new[] { "False", "" }, w.Values( "spdList", "CHK" ) );
				all.Checked = true;
				Assert.Equal( new[] { "True", "" }, w.Values( "spdList", "CHK" ) );
			} );
		}

		[Fact]
		public void DoubleClick_RemovesThatRow()
		{
			Db.LoadStaff();

			Window.Run( w =>
			{
				w.Choose( "cboGBN", "[10]" );
				DataGridView grid = w.Get<SpreadGrid.WinGrid>( "spdList" ).Controls.OfType<DataGridView>().First();
				// DataGridViewCellEventArgs takes the column first, so this is a double-click on
				// column 3 of row 1, the A002 row; the grid's handler makes that row current
				// before the window removes it.
				typeof( DataGridView ).GetMethod( "OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( grid, new object[] { new DataGridViewCellEventArgs( 3, 1 ) } );
				Assert.Equal( new[] { "A001" }, w.Values( "spdList", "AKSANO" ) );
			} );
		}

		[Fact]
		public void Clear_EmptiesTheList()
		{
			Window.Run( w =>
			{
				w.Enter( "txtPhoneNumber", "01022223333" );
				w.Click( "btnClear" );
				Assert.Empty( w.Values( "spdList", "ALCELL" ) );
			} );
		}

		[Fact]
		public void Send_QueuesOneRowPerCheckedNumber()
		{
			Db.LoadStaff();
			Db.LoadSenders( "031-700-2000", "02-2000-1000" );
			Db.Exec( "DELETE FROM SUREMSG" );

			Window.Run( w =>
			{
				w.Choose( "cboGBN", "[10]" );
				// Index 1 picks the second sender, which the queued row carries as REQPHONE.
				w.Get<ComboBox>( "cboPhoneNumber" ).SelectedIndex = 1;
				w.Get<TextBox>( "txtMessage" ).Text = "  회의 안내  ";
				string before = DateTime.Now.ToString( "yyyyMMddHHmmss" );
				using( Dialogs dialogs = new Dialogs( Dialogs.Press( DialogResult.OK ) ) )
				{
					w.Click( "btnSend" );
					// Only A001 is checked after choosing [10], so one row is queued.
					Assert.Equal( new[] { "Message : 1 건 전송되었습니다. " }, dialogs.Texts );
				}
				// The number is stored as digits only and the message trimmed of its surrounding
				// spaces.
				Assert.Equal( new[] { "smllab|01010015678|www Error|02-2000-1000|회의 안내|0|M|00000000000000" },
					Db.Column( "SELECT USERCODE || '|' || CALLPHONE || '|' || SENDNAME || '|' || REQPHONE || '|' || MSG || '|' || RESULT || '|' || KIND || '|' || REQTIME FROM SUREMSG" ) );
				string intime = Db.Column( "SELECT INTIME FROM SUREMSG" )[0];
				// Both times are yyyyMMddHHmmss strings, whose fixed width makes string order
				// match time order.
				Assert.InRange( intime, before, DateTime.Now.ToString( "yyyyMMddHHmmss" ) );
			} );
		}

		[Fact]
		public void Send_SkipsUncheckedRowsAndRefusesWithoutSenders()
		{
			Db.LoadStaff();
			Db.Exec( "DELETE FROM SUREMSG" );

			Db.LoadSenders( "031-700-2000" );
			Window.Run( w =>
			{
				w.Choose( "cboGBN", "[10]" );
				// The typed number becomes a second, checked row.
				w.Enter( "txtPhoneNumber", "010 2222-3333" );
				// Unchecking row 0, A001, leaves only the typed number to send, queued with its
				// space and dash removed.
				w.SetCell( "spdList", 0, "CHK", false );
				using( Dialogs dialogs = new Dialogs( Dialogs.Press( DialogResult.OK ) ) ) w.Click( "btnSend" );
				Assert.Equal( new[] { "01022223333" }, Db.Column( "SELECT CALLPHONE FROM SUREMSG" ) );
			} );

			// An empty sender table makes the window refuse to send.
			Db.LoadSenders();
			Window.Run( w =>
			{
				w.Choose( "cboGBN", "[10]" );
				using( Dialogs dialogs = new Dialogs( Dialogs.Press( DialogResult.OK ) ) )
				{
					w.Click( "btnSend" );
					Assert.StartsWith( "발신번호 정보가 없습니다.", dialogs.Texts[0] );
				}
				Assert.Single( Db.Column( "SELECT CALLPHONE FROM SUREMSG" ) );
			} );
		}

		[Fact]
		public void SaveGroup_StoresEveryRowUnderTheName()
		{
			Db.LoadStaff();
			Db.Exec( "DELETE FROM FENBETO_GRPLIST" );

			Window.Run( w =>
			{
				w.Choose( "cboGBN", "[10]" );
				using( Dialogs dialogs = new Dialogs( Dialogs.Type( "영업팀" ) ) ) w.Click( "btnGrpSave" );
				// Every row is stored, the unchecked A002 without a number included, with
				// department and name copied from the grid.
				Assert.Equal( new[] { "영업팀|A001|1010|업무관리부|김민수|010-1001-5678", "영업팀|A002|1010|업무관리부|이민정|" },
					Db.Column( "SELECT GRP_NAME || '|' || AKSANO || '|' || ADDECD || '|' || ADDENM || '|' || AKSANM || '|' || ALCELL FROM FENBETO_GRPLIST ORDER BY AKSANO" ) );
				Assert.Equal( new[] { "영업팀" }, w.Get<ComboBox>( "cboGrp" ).Items.Cast<string>() );
				Assert.Equal( "Message : 영업팀 전송 그룹 등록 완료 되었습니다.", w.Status );
			} );
		}

		[Fact]
		public void SaveGroup_RefusesEmptyListOrNameAndAddsToTheSameName()
		{
			Db.Exec( "DELETE FROM FENBETO_GRPLIST" );

			Window.Run( w =>
			{
				using( Dialogs dialogs = new Dialogs( Dialogs.Press( DialogResult.OK ) ) )
				{
					w.Click( "btnGrpSave" );
					// An empty list is refused before any name is asked for.
					Assert.Equal( new[] { "저장할 목록이 없습니다." }, dialogs.Texts );
				}

				w.Enter( "txtPhoneNumber", "010-2222-3333" );
				using( Dialogs dialogs = new Dialogs( Dialogs.Type( "" ), Dialogs.Press( DialogResult.OK ) ) )
				{
					w.Click( "btnGrpSave" );
					// Texts[0] is the name prompt; the refusal is the second dialog.
					Assert.Equal( "그룹명이 없으면 저장할 수 없습니다.", dialogs.Texts[1] );
				}
				Assert.Empty( Db.Column( "SELECT ALCELL FROM FENBETO_GRPLIST" ) );

				// Saving twice under one name adds the rows again instead of replacing them, and
				// the group box still lists the name once.
				for( int i = 0; i < 2; i++ )
				{
					using( Dialogs dialogs = new Dialogs( Dialogs.Type( "G1" ) ) ) w.Click( "btnGrpSave" );
				}
				Assert.Equal( new[] { "010-2222-3333", "010-2222-3333" }, Db.Column( "SELECT ALCELL FROM FENBETO_GRPLIST WHERE GRP_NAME = 'G1'" ) );
				Assert.Equal( new[] { "G1" }, w.Get<ComboBox>( "cboGrp" ).Items.Cast<string>() );
			} );
		}

		[Fact]
		public void LoadGroup_ReplacesTheList()
		{
			Db.Exec( "DELETE FROM FENBETO_GRPLIST" );
			Db.Exec( "INSERT INTO FENBETO_GRPLIST VALUES ('G1', 'A001', '1010', '업무관리부', '김민수', '010-1001-5678'), ('G1', 'A002', '1010', '업무관리부', '이민정', ''), ('G2', '', '', '', '', '010-9999-9999')" );

			Window.Run( w =>
			{
				// The typed row must be gone once the group loads.
				w.Enter( "txtPhoneNumber", "010-2222-3333" );
				w.Choose( "cboGrp", "G1" );
				Assert.Equal( new[] { "김민수", "이민정" }, w.Values( "spdList", "AKSANM" ) );
				Assert.Equal( new[] { "010-1001-5678", "" }, w.Values( "spdList", "ALCELL" ) );
				// Check marks follow the same rule as category lists: rows with a number come
				// checked.
				Assert.Equal( new[] { "True", "" }, w.Values( "spdList", "CHK" ) );
			} );
		}

		[Fact]
		public void DeleteGroup_DeletesTheSelectedGroupOnly()
		{
			Db.Exec( "DELETE FROM FENBETO_GRPLIST" );
			Db.Exec( "INSERT INTO FENBETO_GRPLIST VALUES ('G1', 'A001', '', '', '', ''), ('G1', 'A002', '', '', '', ''), ('G2', '', '', '', '', '')" );

			Window.Run( w =>
			{
				// With no group selected, the delete removes nothing.
				w.Click( "btnDelete" );
				Assert.Equal( 3, Db.Column( "SELECT GRP_NAME FROM FENBETO_GRPLIST" ).Count );

				w.Choose( "cboGrp", "G1" );
				w.Click( "btnDelete" );
				Assert.Equal( new[] { "G2" }, Db.Column( "SELECT GRP_NAME FROM FENBETO_GRPLIST" ) );
				Assert.Equal( "Message :  선택한 G1 전송 그룹 삭제 완료 되었습니다.", w.Status );
				Assert.Equal( new[] { "G2" }, w.Get<ComboBox>( "cboGrp" ).Items.Cast<string>() );
			} );
		}

		[Fact]
		public void Close_KeepsTheSenderForTheNextStart()
		{
			File.Delete( Window.IniFile );
			Db.LoadSenders( "031-700-2000", "02-2000-1000" );

			// Closing with the second sender selected keeps it for the next Run.
			Window.Run( w => w.Get<ComboBox>( "cboPhoneNumber" ).SelectedIndex = 1 );
			Window.Run( w => Assert.Equal( "02-2000-1000", w.Get<ComboBox>( "cboPhoneNumber" ).Text ) );

			// A kept number that is no longer in the list gives way to the first.
			Db.LoadSenders( "031-700-2000" );
			Window.Run( w => Assert.Equal( "031-700-2000", w.Get<ComboBox>( "cboPhoneNumber" ).Text ) );
		}
	}
}
