/*
 * Lets a user build a list of recipients and queue one text message for each of them by inserting
 * rows into the SUREMSG table over an ODBC connection. Recipients come from departments picked by
 * category in cboGBN or through the frmBSCD dialog, from a name search, from a saved group, or
 * from numbers typed by hand, and all of them land in the spdList grid, where the CHK column marks
 * who is sent the message. Every local query goes through the single shared msSqlCmd on msSqlCn,
 * so each method sets its own text and parameters first and clears the parameters after use. A
 * separate DB2 connection is used only to replace the local department, employee and sender-number
 * tables inside one transaction. The chosen sender number is kept in an ini file between runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Runtime.InteropServices;

namespace Send_SMSMessage
{
	/// <summary>
	/// Form that holds every control and both database connections; all behaviour lives in its
	/// event handlers and the helpers they call.
	/// </summary>
	public class frmSendSMSMessage : System.Windows.Forms.Form
	{
		/// <summary>
		/// Local connection used by every query except the DB2 reads; it is opened in
		/// ConnectionMSSQL and stays open for the life of the form.
		/// </summary>
		private System.Data.Odbc.OdbcConnection msSqlCn;
		/// <summary>
		/// Single command object reused by all local queries; each use sets Connection and
		/// CommandText and clears Parameters, because a leftover positional parameter would bind to
		/// the next statement's placeholder.
		/// </summary>
		private System.Data.Odbc.OdbcCommand msSqlCmd;
		/// <summary>
		/// Used only by btnSynchronization_Click to read from DB2.
		/// </summary>
		private System.Data.Odbc.OdbcConnection mDbConnection;
		/// <summary>
		/// Recreated for each DB2 read during synchronization.
		/// </summary>
		private System.Data.Odbc.OdbcCommand mDbCommand;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblOrder;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnBSCD;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboGBN;
		private System.Windows.Forms.ComboBox cboPhoneNumber;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel status;
		/// <summary>
		/// Recipient grid; a row is sent only when its CHK cell is ticked and its ALCELL cell is
		/// non-empty.
		/// </summary>
		private SpreadGrid.WinGrid spdList;
		private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Department grid whose ADDECD values drive sbDisplayList().
        /// </summary>
        private SpreadGrid.WinGrid spdBSCD;
		private System.Windows.Forms.TextBox txtMessage;
		private System.Windows.Forms.Button btnSynchronization;
		private System.Windows.Forms.CheckBox chk;
		private System.Windows.Forms.TextBox txtUSER;
		private System.Windows.Forms.ComboBox cboGrp;
		private System.Windows.Forms.Button btnGrpSave;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtPhoneNumber;

        /// <summary>
        /// Windows ini-file calls that keep the sender number in FilePath between runs.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Ini file read by sbComboSetting and written by frmSendSMSMessage_FormClosed.
        /// </summary>
        string FilePath = "C:\\\\SMSSendNumber.ini";

        private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button btnClear;

		/// <summary>
		/// After the designer setup, appends to the window title the first address that the
		/// machine's own host name resolves to.
		/// </summary>
		public frmSendSMSMessage()
		{
            InitializeComponent();
            System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostByName(System.Net.Dns.GetHostName());
            string ipAddress = hostEntry.AddressList[0].ToString();
            this.Text = this.Text + " [ ip address : " + ipAddress + "] - framework 4.7";
		}		
		/// <summary>
		/// Replaces the department grid with the departments chosen in the frmBSCD dialog and then
		/// reloads the recipient list from them. Each entry of aryBSCD is read as an ArrayList
		/// holding the code at index 0 and the name at index 1. If the dialog returns no entries,
		/// both grids are left as they were.
		/// </summary>
		private void btnBSCD_Click(object sender, System.EventArgs e)
		{
			frmBSCD frmBSCD = new frmBSCD();
			frmBSCD.ShowDialog();

			if( frmBSCD.aryBSCD.Count != 0 )
			{
				this.spdBSCD.winSpread_Sheet1.Rows.Count = 0;
				for( int i = 0; i < frmBSCD.aryBSCD.Count; i++ )
				{
					ArrayList add = (ArrayList)frmBSCD.aryBSCD[i];

					this.spdBSCD.winSpread_Sheet1.Rows.Count++;
					this.spdBSCD.winSpread_Sheet1.Cells[this.spdBSCD.winSpread_Sheet1.Rows.Count - 1, this.spdBSCD.winSpread_Sheet1.Columns["ADDECD"].Index].Value = add[0];
					this.spdBSCD.winSpread_Sheet1.Cells[this.spdBSCD.winSpread_Sheet1.Rows.Count - 1, this.spdBSCD.winSpread_Sheet1.Columns["ADDENM"].Index].Value = add[1];
				}

				// sbDisplayList rebuilds spdList from every row now in spdBSCD, so the recipients
				// shown always follow the departments just copied.
				if( this.spdBSCD.winSpread_Sheet1.Rows.Count > 0 )
				{
					sbDisplayList();
				}
			}
		}

		/// <summary>
		/// Opens msSqlCn with the "MSSQL" connection string from the application configuration and
		/// creates the shared msSqlCmd. Unlike ConnectionDB2 it has no catch, so a failure to open
		/// reaches the caller. btnSend_Click calls it again when the connection is not open, which
		/// also replaces msSqlCmd.
		/// </summary>
		private void ConnectionMSSQL()
		{
			msSqlCn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MSSQL"].ConnectionString;
			msSqlCn.Open();
			msSqlCmd = new OdbcCommand();

		}

		private void frmSendSMSMessage_Load(object sender, System.EventArgs e)
		{
			// ConnectionMSSQL and ConnectionDB2 assume these connection objects already exist;
			// they only set the connection string and open them.
			msSqlCn = new OdbcConnection();
			mDbConnection = new System.Data.Odbc.OdbcConnection();
			// This must run before sbComboSetting and sbComboSettingGRP, which use msSqlCmd
			// created here.
			ConnectionMSSQL();
			// A DB2 failure only shows a message, so the form still loads; in this form only
			// synchronization reads from DB2.
			ConnectionDB2();

			sbComboSetting();
			sbComboSettingGRP();


			// Every later cell access looks columns up by these names through
			// Columns["..."].Index, so the names set here must match those used in the handlers.
			initspdList();
			initspdBSCDList();
		}

		private void initspdBSCDList()
		{
			this.spdBSCD.winSpread_Sheet1.ColumnCount = 0;
			this.spdBSCD.SetCol( "ADDECD", "부서코드", 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false );
			this.spdBSCD.SetCol( "ADDENM", "부서명칭", 180, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false );

			this.spdBSCD.winSpread_Sheet1.DataAutoSizeColumns = false;
		}

		private void initspdList()
		{
			this.spdList.winSpread_Sheet1.ColumnCount = 0;
			// CHK is the tick column read by btnSend_Click and chk_CheckedChanged; it is set up
			// with the three-argument SetCol, unlike the text columns.
			this.spdList.SetCol( "CHK", " ", true );
			this.spdList.SetCol( "ADDECD", "부서코드", 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false );
			this.spdList.SetCol( "ADDENM", "부서명칭", 120, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false );
			this.spdList.SetCol( "AKSANO", "사원번호", 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false );
			this.spdList.SetCol( "AKSANM", "이름", 80, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false );
			this.spdList.SetCol( "ALCELL", "핸드폰번호", 100, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false );

			this.spdList.winSpread_Sheet1.DataAutoSizeColumns = false;

		}

		/// <summary>
		/// Refills cboPhoneNumber from FENBETO_GA02DP and then restores the number that
		/// frmSendSMSMessage_FormClosed saved in the ini file.
		/// </summary>
		private void sbComboSetting()
		{
			string pstrSql = "";
			cboPhoneNumber.Items.Clear();

			pstrSql = "";
			pstrSql += "SELECT phonenumber FROM FENBETO_GA02DP WHERE 1=1 ORDER BY iseq";

			msSqlCmd.Connection = this.msSqlCn;
			msSqlCmd.CommandText = pstrSql;

			OdbcDataAdapter ad = new OdbcDataAdapter( msSqlCmd );
			DataTable dt = new DataTable();

			ad.Fill( dt );

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cboPhoneNumber.Items.Add(dt.Rows[i]["phonenumber"].ToString());
            }

            // Reads key Number of section TYPE from FilePath into a 255-character buffer; a
            // missing file or key gives the empty default.
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString("TYPE", "Number", "", temp, 255, FilePath);
            string info = temp.ToString();

            // With nothing saved, or a saved number that is no longer in the list, the first number
            // is chosen. With no numbers loaded, nothing is selected and btnSend_Click refuses to send.
            if (info == "" || !cboPhoneNumber.Items.Contains(info))
            {
                if (cboPhoneNumber.Items.Count > 0) cboPhoneNumber.SelectedIndex = 0;
            }
            else
            {
                // On a DropDownList combo, setting Text selects the matching item, and the
                // Contains check above guarantees one exists.
                cboPhoneNumber.Text = info;
            }
		}

		/// <summary>
		/// Refills cboGrp with each distinct group name in FENBETO_GRPLIST, one entry per name
		/// because of GROUP BY. The selection is left empty, so no group is loaded until the user
		/// picks one.
		/// </summary>
		private void sbComboSettingGRP()
		{
			string pstrSql = "";
			cboGrp.Items.Clear();

			pstrSql = "";
			pstrSql += "SELECT grp_name FROM FENBETO_GRPLIST WHERE 1=1  GROUP BY grp_name " ;

			msSqlCmd.Connection = this.msSqlCn;
			msSqlCmd.CommandText = pstrSql;

			OdbcDataAdapter ad = new OdbcDataAdapter( msSqlCmd );
			DataTable dt = new DataTable();

			ad.Fill( dt );

			for( int i = 0; i < dt.Rows.Count; i++ )
			{
				cboGrp.Items.Add( dt.Rows[i]["grp_name"].ToString() );
			}

			cboGrp.SelectedIndex = -1;
		}

		/// <summary>
		/// Loads the departments of the category chosen in cboGBN into spdBSCD and then the
		/// employees of those departments into spdList. The code comes from
		/// CommonVB.clsCommonVB.Get_Code applied to the selected item's text; an empty code leaves
		/// both grids untouched.
		/// </summary>
		private void cboGBN_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string pstrSql = "";
			string pstrCode = CommonVB.clsCommonVB.Get_Code(cboGBN.SelectedItem.ToString());
			if( pstrCode != "" )
			{
				this.spdBSCD.winSpread_Sheet1.RowCount = 0;

				pstrSql = "";
				pstrSql += "SELECT ADDECD, ADDENM " + "\r" + "\n";
				pstrSql += "  FROM FENBETO_ADDEPP " + "\r" + "\n"; 
				pstrSql += " WHERE 1=1 " + "\r" + "\n"; 

				// Code "00" takes every department with a non-empty ADDCD4; "40" takes those whose
				// ADDCD4 equals the code plus a fixed list of department codes; "50" takes a range
				// of codes; any other code must equal ADDCD4 exactly.
				if( pstrCode == "00" )	//전체부서
				{
					pstrSql += "   AND ADDCD4 <> '' " + "\r" + "\n";
				}
				else if( pstrCode == "40" )	//영업소
				{
					pstrSql += "   AND ((ADDCD4 = ?) OR    " + "\r" + "\n";
					pstrSql += "        (ADDECD = '2001') OR (ADDECD = '2024')  OR " + "\r" + "\n";
					pstrSql += "        (ADDECD = '2100') OR (ADDECD = '2110')  OR " + "\r" + "\n";
					pstrSql += "        (ADDECD = '2120') OR (ADDECD = '2130')  OR " + "\r" + "\n";
					pstrSql += "        (ADDECD = '2200') OR (ADDECD = '2210')  OR " + "\r" + "\n";
					pstrSql += "        (ADDECD = '2220') OR (ADDECD = '2230')  OR " + "\r" + "\n";
					pstrSql += "        (ADDECD = '2008') OR (ADDECD = '2990')  OR " + "\r" + "\n";
					pstrSql += "        (ADDECD = '2205') ) " + "\r" + "\n";
				}
				else if( pstrCode == "50" )	//영업소-자재부
				{
					// Compared as strings, so '3050' falls inside the range and '3100' does not.
					pstrSql += "   AND ADDECD BETWEEN '3011' AND '3099' " + "\r" + "\n";
				}
				else
				{
					pstrSql += "   AND ADDCD4 = ?" + "\r" + "\n";
				}

				// 자재부제외
				pstrSql += "   AND  ADDECD <> '3027'" + "\r" + "\n";
				// 지원부제외
				pstrSql += "   AND  ADDECD <> '3028'" + "\r" + "\n";
				// 도봉팩소장제외
				pstrSql += "   AND  ADDECD <> '301A'" + "\r" + "\n";
				// 도봉습도소장제외
				pstrSql += "   AND  ADDECD <> '301B'" + "\r" + "\n";
				// The four exclusions above apply to every category, including the fixed codes
				// listed for "40".
				pstrSql += " ORDER BY ADDECD " + "\r" + "\n";

				msSqlCmd.Connection = this.msSqlCn;
				msSqlCmd.CommandText = pstrSql;
				msSqlCmd.Parameters.Clear();
				// ODBC binds "?" by position, so a value is added only when the SQL above has a
				// placeholder. The "00" and "50" branches have none, and "40" and the default
				// branch have exactly one.
				if( pstrCode != "00" && pstrCode != "50" )
				{
					msSqlCmd.Parameters.AddWithValue( "?", pstrCode );
				}
				
				OdbcDataAdapter ad = new OdbcDataAdapter( msSqlCmd );
				DataTable dt = new DataTable();

				ad.Fill( dt );
				// Clearing after Fill keeps this parameter out of later commands on the shared
				// msSqlCmd.
				msSqlCmd.Parameters.Clear();
				// spdBSCD was emptied before the query, so the grid now holds exactly the returned
				// departments, each value trimmed.
				for( int i = 0; i < dt.Rows.Count; i++ )
				{
					this.spdBSCD.winSpread_Sheet1.Rows.Count += 1;
					this.spdBSCD.winSpread_Sheet1.Cells[this.spdBSCD.winSpread_Sheet1.Rows.Count - 1, this.spdBSCD.winSpread_Sheet1.Columns["ADDECD"].Index].Value = dt.Rows[i]["ADDECD"].ToString().Trim();
					this.spdBSCD.winSpread_Sheet1.Cells[this.spdBSCD.winSpread_Sheet1.Rows.Count - 1, this.spdBSCD.winSpread_Sheet1.Columns["ADDENM"].Index].Value = dt.Rows[i]["ADDENM"].ToString().Trim();
				}

				// With no departments found, spdBSCD stays empty but spdList keeps its previous
				// recipients.
				if( this.spdBSCD.winSpread_Sheet1.Rows.Count > 0 )
				{
					sbDisplayList();
				}
			}
		}

		/// <summary>
		/// Rebuilds spdList by running one employee query per row of spdBSCD and appending the
		/// results in the grid's department order. Employees whose number starts with T, P, R or S
		/// are left out. A row is ticked in CHK only when its phone number is non-empty; rows
		/// without a number stay unticked.
		/// </summary>
		private void sbDisplayList()
		{
			// 선택된 부서에 대한 사원 List 표시
			string pstrSql = "";

			this.spdList.winSpread_Sheet1.RowCount = 0;

			for( int i = 0; i < this.spdBSCD.winSpread_Sheet1.Rows.Count; i++ )
			{
				pstrSql = "";
				pstrSql += "SELECT AKSANO, ADDECD, ADDENM, AKSANM, ALCELL " + "\r" + "\n";
				pstrSql += "  FROM FENBETO_AKSAWP INNER JOIN FENBETO_ADDEPP " + "\r" + "\n"; 
				pstrSql += "                     ON AKDECD = ADDECD " + "\r" + "\n";
				pstrSql += " WHERE 1=1 " + "\r" + "\n"; 
				pstrSql += "   AND AKDECD = ?" + "\r" + "\n"; 
				//근무지 퇴사 제외
				pstrSql += "   AND SUBSTRING(AKSANO,1,1) not in ( 'T','P','R','S' ) " + "\r" + "\n"; 
				pstrSql += " ORDER BY ADDECD " + "\r" + "\n";

				msSqlCmd.Connection = this.msSqlCn;
				msSqlCmd.CommandText = pstrSql;
				msSqlCmd.Parameters.Clear();
				// The department code of row i binds to the single placeholder in AKDECD = ?.
				msSqlCmd.Parameters.AddWithValue( "?", this.spdBSCD.winSpread_Sheet1.Cells[i, this.spdBSCD.winSpread_Sheet1.Columns["ADDECD"].Index].Value.ToString() );
				
				OdbcDataAdapter ad = new OdbcDataAdapter( msSqlCmd );
				DataTable dt = new DataTable();
			
				ad.Fill( dt );
				msSqlCmd.Parameters.Clear();
				for( int j = 0; j < dt.Rows.Count; j++ )
				{
					this.spdList.winSpread_Sheet1.Rows.Count += 1;
					this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["ADDECD"].Index].Value = dt.Rows[j]["ADDECD"].ToString().Trim();
					this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["ADDENM"].Index].Value = dt.Rows[j]["ADDENM"].ToString().Trim();
					this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["AKSANO"].Index].Value = dt.Rows[j]["AKSANO"].ToString().Trim();
					this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["AKSANM"].Index].Value = dt.Rows[j]["AKSANM"].ToString().Trim();
					this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["ALCELL"].Index].Value = dt.Rows[j]["ALCELL"].ToString().Trim();
					if( dt.Rows[j]["ALCELL"].ToString().Trim() != "" )
					{
						this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value = true;
					}
				}
			}
		}

		/// <summary>
		/// Replaces spdList with every employee whose name contains rsUSER, across all departments,
		/// and leaves spdBSCD unchanged. The search text is wrapped in % for LIKE: "kim" becomes
		/// "%kim%", and an empty string becomes "%%", which matches any name.
		/// </summary>
		private void sbDisplayList( string rsUSER )
		{
			// 선택된 부서에 대한 사원 List 표시
			string pstrSql = "";

			this.spdList.winSpread_Sheet1.RowCount = 0;

			pstrSql = "";
			pstrSql += "SELECT AKSANO , ADDECD , ADDENM, AKSANM, ALCELL " + "\r" + "\n";
			pstrSql += "  FROM FENBETO_AKSAWP INNER JOIN FENBETO_ADDEPP " + "\r" + "\n"; 
			pstrSql += "                     ON AKDECD = ADDECD " + "\r" + "\n";
			pstrSql += " WHERE 1=1 " + "\r" + "\n"; 
			pstrSql += "   AND AKSANM like ?" + "\r" + "\n"; 
			//근무지 퇴사 제외
			pstrSql += "   AND SUBSTRING(AKSANO,1,1) not in ( 'T','P','R','S' ) " + "\r" + "\n"; 
			pstrSql += " ORDER BY ADDECD " + "\r" + "\n";

			msSqlCmd.Connection = this.msSqlCn;
			msSqlCmd.CommandText = pstrSql;
			msSqlCmd.Parameters.Clear();
			msSqlCmd.Parameters.AddWithValue( "?", "%" + rsUSER + "%" );
				
			OdbcDataAdapter ad = new OdbcDataAdapter( msSqlCmd );
			DataTable dt = new DataTable();
			
			ad.Fill( dt );
			msSqlCmd.Parameters.Clear();
			for( int j = 0; j < dt.Rows.Count; j++ )
			{
				this.spdList.winSpread_Sheet1.Rows.Count += 1;
				this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["ADDECD"].Index].Value = dt.Rows[j]["ADDECD"].ToString().Trim();
				this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["ADDENM"].Index].Value = dt.Rows[j]["ADDENM"].ToString().Trim();
				this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["AKSANO"].Index].Value = dt.Rows[j]["AKSANO"].ToString().Trim();
				this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["AKSANM"].Index].Value = dt.Rows[j]["AKSANM"].ToString().Trim();
				this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["ALCELL"].Index].Value = dt.Rows[j]["ALCELL"].ToString().Trim();

				if( dt.Rows[j]["ALCELL"].ToString().Trim() != "" )
				{
					this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value = true;
				}
			}
		}

		/// <summary>
		/// Sets the tick of every row that has a phone number to match the header check box; rows
		/// with an empty ALCELL keep their current CHK value. ToString is called on each ALCELL
		/// cell, so every row needs a value there.
		/// </summary>
		private void chk_CheckedChanged(object sender, System.EventArgs e)
		{
			for( int i = 0; i < this.spdList.winSpread_Sheet1.Rows.Count; i++ )
			{
				if( this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["ALCELL"].Index].Value.ToString() != "" )
				{
					this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value = chk.Checked;
				}
			}
		}

		/// <summary>
		/// Selects the whole text on click, so typing replaces the previous search.
		/// </summary>
		private void txtUSER_Click(object sender, System.EventArgs e)
		{
			this.txtUSER.SelectAll();
		}

		/// <summary>
		/// Only the Enter key starts the name search; the text is trimmed before it reaches
		/// sbDisplayList(string).
		/// </summary>
		private void txtUSER_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return )
			{
				sbDisplayList( this.txtUSER.Text.Trim() );
			}
		}

		/// <summary>
		/// Runs each time the form becomes active, not only when it is first shown, so focus
		/// returns to the name box after a dialog such as frmBSCD closes.
		/// </summary>
		private void frmSendSMSMessage_Activated(object sender, System.EventArgs e)
		{
			this.txtUSER.Focus();
		}

		/// <summary>
		/// Inserts one SUREMSG row for each spdList row that is ticked and has a phone number, then
		/// reports how many rows the inserts affected. Nothing is sent while cboPhoneNumber has no
		/// items, because the selected number fills REQPHONE.
		/// </summary>
		private void btnSend_Click(object sender, System.EventArgs e)
		{
			string pstrSql = "";

			int pintCnt = 0;
			if( this.cboPhoneNumber.Items.Count == 0 )
			{
                MessageBox.Show("발신번호 정보가 없습니다.\r\n\r\n동기화 작업 진행 or 205번 MSSQL의 FENBETO_GA02DP 테이블에 데이터를 넣어주세요!!!!! ");
			}
			else
			{

				// Open ConnectionDB
				if( msSqlCn.State != System.Data.ConnectionState.Open )
				{
					// Reopening also replaces msSqlCmd with a new command on the same connection.
					ConnectionMSSQL();
				}

				// Empty cells are filled with false and "" first, so the ToString calls in the
				// test below never meet a null. Rows loaded without a phone number never had CHK
				// set.
				for( int i = 0; i < this.spdList.winSpread_Sheet1.Rows.Count; i++ )
				{
					if( this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value == null )
					{
						this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value = false;
					}
					if( this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["ALCELL"].Index].Value == null )
					{
						this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["ALCELL"].Index].Value = "";
					}

					// CHK holds a bool, whose ToString is "True", so only ticked rows pass.
					if( this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["ALCELL"].Index].Value.ToString() != "" &&
						this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value.ToString() == "True" )
					{
						pstrSql = "";
						pstrSql += "INSERT INTO SUREMSG ";
						pstrSql += "                   (";
						pstrSql += "                    USERCODE ,";
						pstrSql += "                    INTIME ,";
						pstrSql += "                    REQTIME ,";
						pstrSql += "                    CALLPHONE ,";
						pstrSql += "                    SENDNAME ,";
						pstrSql += "                    REQPHONE ,";
						pstrSql += "                    MSG ,";
						pstrSql += "                    RESULT ,";
						pstrSql += "                    KIND ";
						pstrSql += "                   )";
						pstrSql += "         VALUES";
						pstrSql += "                   (";
						pstrSql += "                    'smllab' ,";
						pstrSql += "                    ? ,";
						pstrSql += "                    '00000000000000' ,";
						pstrSql += "                    ? ,";
						pstrSql += "                    'www Error' ,";
						pstrSql += "                    ? ,";
						pstrSql += "                    ? ,";
						pstrSql += "                    '0' ,";
						pstrSql += "                    'M'";
						pstrSql += "                   )";

						// The four placeholders bind in order to INTIME, CALLPHONE, REQPHONE and
						// MSG; every other column gets a fixed literal from the SQL.
						msSqlCmd.Connection = msSqlCn;
						msSqlCmd.CommandText = pstrSql;
						msSqlCmd.Parameters.Clear();
						// Taken separately for each row as a 14-digit local timestamp, so rows
						// inserted in different seconds get different INTIME values.
						msSqlCmd.Parameters.AddWithValue( "?", System.DateTime.Now.ToString( "yyyyMMddHHmmss" ) );
						// Hyphens and spaces are removed here, as sbCheckPhoneNumber ignores them:
						// "010 1234-5678" becomes "01012345678".
						msSqlCmd.Parameters.AddWithValue( "?", this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["ALCELL"].Index].Value.ToString().Replace( "-", "" ).Replace( " ", "" ) );
						// The sender number is taken as shown in the combo box, while the message
						// text is trimmed.
						msSqlCmd.Parameters.AddWithValue( "?", this.cboPhoneNumber.Text );
						msSqlCmd.Parameters.AddWithValue( "?", this.txtMessage.Text.Trim() );

						// Adds each insert's affected-row count, normally one per queued
						// recipient, to the total shown at the end.
						pintCnt += msSqlCmd.ExecuteNonQuery();
						msSqlCmd.Parameters.Clear();
					}
				}

				MessageBox.Show("Message : " + pintCnt.ToString() + " 건 전송되었습니다. ");
			}
		}

		/// <summary>
		/// After the user confirms, replaces the local FENBETO_ADDEPP, FENBETO_AKSAWP and
		/// FENBETO_GA02DP tables with rows read from DB2, then reloads the sender numbers.
		/// Returning early from inside the using block disposes the transaction without committing
		/// it.
		/// </summary>
		private void btnSynchronization_Click(object sender, System.EventArgs e)
		{
			string pstrSql = "";

            if (MessageBox.Show("MSSQL 데이터를 삭제하고 DB2에서 가져옵니다. " + "\r\n\r\n" + "진행하시겠습니까?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            using (OdbcTransaction tx = msSqlCn.BeginTransaction())
            {
                // ConnectionDB2 shows its own error. If the host still cannot be reached, nothing
                // is deleted.
                if (mDbConnection.State != ConnectionState.Open)
                {
                    ConnectionDB2();
                    if (mDbConnection.State != ConnectionState.Open) return;
                }

                // The three deletes and every insert below run in one transaction. A failure
                // partway through rolls it back, leaving the local tables as they were.
                msSqlCmd.Connection = msSqlCn;
                msSqlCmd.Transaction = tx;
                pstrSql = "";
                pstrSql = " DELETE FROM FENBETO_ADDEPP" + "\r" + "\n";
                msSqlCmd.CommandText = pstrSql;
                msSqlCmd.ExecuteNonQuery();

                pstrSql = "";
                pstrSql = " DELETE FROM FENBETO_AKSAWP" + "\r" + "\n";
                msSqlCmd.CommandText = pstrSql;
                msSqlCmd.ExecuteNonQuery();

                pstrSql = "";
                pstrSql = " DELETE FROM FENBETO_GA02DP" + "\r" + "\n";
                msSqlCmd.CommandText = pstrSql;
                msSqlCmd.ExecuteNonQuery();

                pstrSql = "";
                pstrSql = "";
                // Every department row in SLDBLIB.ADDEPP is copied, with no filter.
                pstrSql += "SELECT ADDECD, ADDENM, ADEGBN, ADDCD4" + "\r" + "\n";
                pstrSql += "  FROM SLDBLIB.ADDEPP" + "\r" + "\n";

                mDbCommand = new System.Data.Odbc.OdbcCommand();
                mDbCommand.Connection = mDbConnection;
                mDbCommand.CommandType = CommandType.Text;
                mDbCommand.CommandText = pstrSql;
                // A CommandTimeout of 0 lets each DB2 read wait without a time limit.
                mDbCommand.CommandTimeout = 0;

                System.Data.Odbc.OdbcDataAdapter odad = new System.Data.Odbc.OdbcDataAdapter(mDbCommand);
                DataTable dt = new DataTable();

                odad.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pstrSql = "";

                    pstrSql = "";
                    // VALUES without a column list binds by the local table's column order, so the
                    // four parameters must stay in the order of FENBETO_ADDEPP's columns.
                    pstrSql += "INSERT INTO FENBETO_ADDEPP VALUES ( " + "\r" + "\n";
                    pstrSql += "           ? , ? , ? , ? " + "\r" + "\n";

                    pstrSql += "                          )" + "\r" + "\n";

                    msSqlCmd.CommandText = pstrSql;
                    msSqlCmd.Parameters.Clear();
                    msSqlCmd.Parameters.AddWithValue("?", dt.Rows[i]["ADDECD"].ToString().Trim());
                    msSqlCmd.Parameters.AddWithValue("?", dt.Rows[i]["ADDENM"].ToString().Trim());
                    msSqlCmd.Parameters.AddWithValue("?", dt.Rows[i]["ADEGBN"].ToString().Trim());
                    msSqlCmd.Parameters.AddWithValue("?", dt.Rows[i]["ADDCD4"].ToString().Trim());
                    msSqlCmd.ExecuteNonQuery();
                    msSqlCmd.Parameters.Clear();
                }

                pstrSql = "";
                // Only rows with ADCOMP 'K', empty AKTESA and AKEXT3, and an employee number not
                // starting with T, P, R or S are copied. The department code comes through the
                // AKEXT2 = ADDECD join, and ALCELL is whatever the DAMO.SCPDECB64 call returns.
                pstrSql += "SELECT AKSANO ,  AKSANM , ADDECD , AKREV1 , DAMO.SCPDECB64('SCPKALL', ALCELL) ALCELL  " + "\r" + "\n";
                pstrSql += "  FROM SLDBLIB.AKSAWP INNER JOIN SLDBLIB.AKSAWQ " + "\r" + "\n";
                pstrSql += "                              ON AKSANO = ALSANO " + "\r" + "\n";
                pstrSql += "                      INNER JOIN SLDBLIB.ADDEPP" + "\r" + "\n";
                pstrSql += "                              ON ADCOMP = 'K'" + "\r" + "\n";
                pstrSql += "                             AND AKEXT2 = ADDECD" + "\r" + "\n";
                pstrSql += " WHERE 1=1 " + "\r" + "\n";
                pstrSql += "   AND ADCOMP = 'K' " + "\r" + "\n";
                pstrSql += "   AND AKTESA = ''  " + "\r" + "\n";		//부서토탈
                pstrSql += "   AND AKEXT3 = ''  " + "\r" + "\n";		//위치구분
                pstrSql += "   AND substr(AKSANO,1,1) not in ( 'T','P','R','S') " + "\r" + "\n";
                
                mDbCommand = new System.Data.Odbc.OdbcCommand();
                mDbCommand.Connection = mDbConnection;
                mDbCommand.CommandType = CommandType.Text;
                mDbCommand.CommandText = pstrSql;
                mDbCommand.CommandTimeout = 0;
                
                odad = new System.Data.Odbc.OdbcDataAdapter(mDbCommand);
                dt = new DataTable();

                odad.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pstrSql = "";

                    pstrSql = "";
                    // Five values in the order AKSANO, AKSANM, ADDECD, AKREV1, ALCELL, which must
                    // match FENBETO_AKSAWP's column order.
                    pstrSql += "INSERT INTO FENBETO_AKSAWP VALUES ( " + "\r" + "\n";
                    pstrSql += "           ? , ? , ? , ? , ? " + "\r" + "\n";
                    pstrSql += "                          )" + "\r" + "\n";

                    msSqlCmd.CommandText = pstrSql;
                    msSqlCmd.Parameters.Clear();
                    msSqlCmd.Parameters.AddWithValue("?", dt.Rows[i]["AKSANO"].ToString().Trim());
                    msSqlCmd.Parameters.AddWithValue("?", dt.Rows[i]["AKSANM"].ToString().Trim());
                    msSqlCmd.Parameters.AddWithValue("?", dt.Rows[i]["ADDECD"].ToString().Trim());
                    msSqlCmd.Parameters.AddWithValue("?", dt.Rows[i]["AKREV1"].ToString().Trim());
                    msSqlCmd.Parameters.AddWithValue("?", dt.Rows[i]["ALCELL"].ToString().Trim());
                    msSqlCmd.ExecuteNonQuery();
                    msSqlCmd.Parameters.Clear();
                }

                //지역번호
                pstrSql = "";
                // Sender numbers are the A02RST1 values of the rows with group code 'SMSN', read
                // in A02RST2 order.
                pstrSql += "SELECT A02RST1" + "\r" + "\n";
                pstrSql += "  FROM SLDBLIB.GA02DP" + "\r" + "\n";
                pstrSql += " WHERE 1=1" + "\r" + "\n";
                pstrSql += "   AND A02GCOD = 'SMSN'" + "\r" + "\n";
                pstrSql += "  ORDER BY A02RST2" + "\r" + "\n";

                mDbCommand = new System.Data.Odbc.OdbcCommand();
                mDbCommand.Connection = mDbConnection;
                mDbCommand.CommandType = CommandType.Text;
                mDbCommand.CommandText = pstrSql;
                mDbCommand.CommandTimeout = 0;

                odad = new System.Data.Odbc.OdbcDataAdapter(mDbCommand);
                dt = new DataTable();

                odad.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pstrSql = "";

                    pstrSql = "";
                    pstrSql += "INSERT INTO FENBETO_GA02DP VALUES ( " + "\r" + "\n";
                    pstrSql += "           ? " + "\r" + "\n";
                    pstrSql += "                          )" + "\r" + "\n";

                    msSqlCmd.CommandText = pstrSql;
                    msSqlCmd.Parameters.Clear();
                    msSqlCmd.Parameters.AddWithValue("?", dt.Rows[i]["A02RST1"].ToString().Trim());
                    msSqlCmd.ExecuteNonQuery();
                    msSqlCmd.Parameters.Clear();
                }
                // Commit comes only after all three tables have been reloaded. An exception before
                // this point leaves the transaction uncommitted when the using block disposes it.
                tx.Commit();

                this.status.Text = "Message :  동기화 작업이 완료 되었습니다.";
                // Only cboPhoneNumber is refreshed; the grids keep the rows they showed before the
                // synchronization.
                this.sbComboSetting();
            }
		}

		private void ConnectionDB2()
		{
			try
			{
				// Opens mDbConnection with the "DB2" connection string from the application
				// configuration.
				string connString = System.Configuration.ConfigurationManager.ConnectionStrings["DB2"].ConnectionString;
				mDbConnection.ConnectionString = connString;
				// The catch shows the error, so callers must check the connection State rather
				// than expect an exception.
				mDbConnection.Open();
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message );
			}
		}

		/// <summary>
		/// Saves every row of spdList, ticked or not, under a group name entered in an input box,
		/// as one FENBETO_GRPLIST row per grid row. An empty name, which is also what a cancelled
		/// box returns, saves nothing. A name already in use is not checked, so the new rows are
		/// added to that group.
		/// </summary>
		private void btnGrpSave_Click(object sender, System.EventArgs e)
		{
			string pstrSql = "";
			int pintCnt = 0;
			string pstrGrpNM = "";

			if( this.spdList.winSpread_Sheet1.Rows.Count < 1 )
			{
				MessageBox.Show( "저장할 목록이 없습니다." );
			}
			else
			{
				pstrGrpNM = Microsoft.VisualBasic.Interaction.InputBox( "", "저장할 그룹명을 입력하세요!!", "", -1, -1 );
				if( pstrGrpNM == "" )
				{
					MessageBox.Show( "그룹명이 없으면 저장할 수 없습니다." );
				}
				else
				{
					for( int i = 0; i < this.spdList.winSpread_Sheet1.Rows.Count; i++ )
					{
						pstrSql = "";
						pstrSql += "INSERT INTO FENBETO_GRPLIST  " + "\r" + "\n";
						pstrSql += " VALUES (  " + "\r" + "\n";
						pstrSql += "        ? ,  " + "\r" + "\n";
						pstrSql += "        ? ,  " + "\r" + "\n";
						pstrSql += "        ? ,  " + "\r" + "\n";
						pstrSql += "        ? ,  " + "\r" + "\n";
						pstrSql += "        ? ,  " + "\r" + "\n";
						pstrSql += "        ?    " + "\r" + "\n";
						pstrSql += "        )  " + "\r" + "\n";
                        
						msSqlCmd.Connection = this.msSqlCn;
						msSqlCmd.CommandText = pstrSql;
						msSqlCmd.Parameters.Clear();
						msSqlCmd.Parameters.AddWithValue( "?", pstrGrpNM );
						// Convert.ToString turns an empty cell into an empty string, so rows typed
						// in by hand are stored with blank employee and department fields. The six
						// values follow FENBETO_GRPLIST's column order, as VALUES has no column
						// list.
						msSqlCmd.Parameters.AddWithValue( "?", Convert.ToString( this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["AKSANO"].Index].Value ) );
						msSqlCmd.Parameters.AddWithValue( "?", Convert.ToString( this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["ADDECD"].Index].Value ) );
						msSqlCmd.Parameters.AddWithValue( "?", Convert.ToString( this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["ADDENM"].Index].Value ) );
						msSqlCmd.Parameters.AddWithValue( "?", Convert.ToString( this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["AKSANM"].Index].Value ) );
						msSqlCmd.Parameters.AddWithValue( "?", Convert.ToString( this.spdList.winSpread_Sheet1.Cells[i, this.spdList.winSpread_Sheet1.Columns["ALCELL"].Index].Value ) );
						pintCnt += msSqlCmd.ExecuteNonQuery();
						msSqlCmd.Parameters.Clear();
						
						// Once any row has been inserted, the status text and the group list are
						// refreshed after each further row.
						if( pintCnt > 0 )
						{
							this.status.Text = "Message : " + pstrGrpNM + " 전송 그룹 등록 완료 되었습니다.";
							sbComboSettingGRP();
						}
					}
				}
			}
		}

		/// <summary>
		/// Replaces spdList with the members of the group named in cboGrp and ticks those with a
		/// phone number. CHK is not written for members without one, so it stays empty until
		/// btnSend_Click fills it with false.
		/// </summary>
		private void cboGrp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 선택된 그룹에 대한 사원 List 표시
			string pstrSql = "";

			this.spdList.winSpread_Sheet1.Rows.Count = 0;

			pstrSql = "";
			pstrSql += "SELECT GRP_NAME, AKSANO, ADDECD, ADDENM, AKSANM, ALCELL " + "\r" + "\n";
			pstrSql += "  FROM FENBETO_GRPLIST  " + "\r" + "\n"; 
			pstrSql += " WHERE 1=1  " + "\r" + "\n"; 
			pstrSql += "   AND GRP_NAME = ? " + "\r" + "\n"; 

			msSqlCmd.Connection = this.msSqlCn;
			msSqlCmd.CommandText = pstrSql;
			msSqlCmd.Parameters.Clear();
			msSqlCmd.Parameters.AddWithValue( "?", cboGrp.Text.Trim() );
				
			OdbcDataAdapter ad = new OdbcDataAdapter( msSqlCmd );
			DataTable dt = new DataTable();
			
			ad.Fill( dt );
			msSqlCmd.Parameters.Clear();
			for( int i = 0; i < dt.Rows.Count; i++ )
			{
				this.spdList.winSpread_Sheet1.Rows.Count += 1;
				this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["AKSANO"].Index].Value = dt.Rows[i]["AKSANO"].ToString().Trim();
				this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["ADDECD"].Index].Value = dt.Rows[i]["ADDECD"].ToString().Trim();
				this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["ADDENM"].Index].Value = dt.Rows[i]["ADDENM"].ToString().Trim();
				this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["AKSANM"].Index].Value = dt.Rows[i]["AKSANM"].ToString().Trim();
				this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["ALCELL"].Index].Value = dt.Rows[i]["ALCELL"].ToString().Trim();

				if( dt.Rows[i]["ALCELL"].ToString().Trim() != "" )
				{
					this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value = true;
				}
			}
		}

		/// <summary>
		/// Deletes every FENBETO_GRPLIST row whose GRP_NAME equals the trimmed combo text. The
		/// status line and group list change only when at least one row was removed, and spdList is
		/// not cleared.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			string pstrSql = "";
			int pintCnt = 0;

			pstrSql = "";
			pstrSql += "DELETE FROM FENBETO_GRPLIST  " + "\r" + "\n";
			pstrSql += " WHERE 1=1  " + "\r" + "\n"; 
			pstrSql += "   AND GRP_NAME = ? " + "\r" + "\n"; 

			msSqlCmd.Connection = this.msSqlCn;
			msSqlCmd.CommandText = pstrSql;
			msSqlCmd.Parameters.Clear();
			msSqlCmd.Parameters.AddWithValue( "?", cboGrp.Text.Trim() );
			pintCnt += msSqlCmd.ExecuteNonQuery();
			msSqlCmd.Parameters.Clear();

			if( pintCnt > 0 )
			{
				this.status.Text = "Message :  선택한 " + cboGrp.Text.Trim() + " 전송 그룹 삭제 완료 되었습니다.";
				sbComboSettingGRP();
			}
		}

		/// <summary>
		/// Removes the grid's active row, one row, rather than a row taken from the event
		/// arguments; with no rows it returns at once.
		/// </summary>
		private void spdList_onCellDoubleClick( object sender, FarPoint.Win.Spread.CellClickEventArgs e )
		{
			if( this.spdList.winSpread_Sheet1.Rows.Count < 1 ) return;

			if( this.spdList.winSpread_Sheet1.Columns.Count == 0 )
			{
				
			}
			else 
				this.spdList.winSpread_Sheet1.Rows.Remove( spdList.winSpread_Sheet1.ActiveRowIndex, 1 );
		}

		/// <summary>
		/// On Enter, adds the typed number as a new ticked row with only ALCELL filled, if
		/// sbCheckPhoneNumber accepts it. The number is stored as typed, hyphens included, and
		/// btnSend_Click removes them when sending.
		/// </summary>
		private void txtPhoneNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return )
			{
				if( !sbCheckPhoneNumber(txtPhoneNumber.Text.Trim()) )
				{
					MessageBox.Show( "유효하지않는 번호입니다." );
					this.txtPhoneNumber.SelectAll();
				}
				else
				{
					this.spdList.winSpread_Sheet1.Rows.Count += 1;
					this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["CHK"].Index].Value = true;
					this.spdList.winSpread_Sheet1.Cells[this.spdList.winSpread_Sheet1.Rows.Count - 1, this.spdList.winSpread_Sheet1.Columns["ALCELL"].Index].Value = txtPhoneNumber.Text.Trim();
					// The text stays and is selected in both branches, so the next number typed
					// replaces it.
					this.txtPhoneNumber.SelectAll();
				}
			}
		}

		/// <summary>
		/// Accepts a number only if, after hyphens and spaces are removed, it has exactly 11
		/// characters, starts with 010 and every character parses as an integer. For example
		/// "010-1234-5678" becomes "01012345678" and passes; "02-123-4567" becomes nine characters
		/// and fails the length test; "011 1234 5678" has 11 characters but fails the prefix test.
		/// </summary>
		private bool sbCheckPhoneNumber( string rsPhoneNumber )
		{
			int pintCNT = 11;

			char[] pstrCharTo = rsPhoneNumber.Replace( "-", "" ).Replace( " ", "" ).ToCharArray();
			// The length guard gives inputs shorter than three characters an empty header; they
			// then fail the length test before the header is checked.
			string pstrHeader = pstrCharTo.Length >= 3 ? pstrCharTo[0].ToString() + pstrCharTo[1].ToString() + pstrCharTo[2].ToString() : "";

			if( pstrCharTo.Length != pintCNT )
			{
				//자릿수
				return false;
			}

			if( pstrHeader != "010" )
			{
				//맨앞 3자리가 010이 아니면 false
				return false;
			}

			for( int i = 0; i < pstrCharTo.Length; i ++ )
			{
				try
				{
					// int.Parse of a single character throws for anything but a digit, and the
					// catch turns that into a rejection.
					int.Parse( pstrCharTo[i].ToString() );	// int 확인.
				}
				catch( Exception )
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Empties only the recipient grid; spdBSCD and the message text are kept.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			this.spdList.winSpread_Sheet1.RowCount = 0;
		}

        private void frmSendSMSMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the selected sender number so sbComboSetting can restore it on the next start.
            // An empty selection writes an empty value, which there falls back to the first
            // number.
            WritePrivateProfileString("TYPE", "Number", this.cboPhoneNumber.Text, FilePath);
        }

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Besides the designer components, disposes both ODBC connections created in
			// frmSendSMSMessage_Load.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (msSqlCn != null) msSqlCn.Dispose();
				if (mDbConnection != null) mDbConnection.Dispose();
			}
			base.Dispose( disposing );
		}		

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSendSMSMessage));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClear = new System.Windows.Forms.Button();
			this.txtUSER = new System.Windows.Forms.TextBox();
			this.cboPhoneNumber = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboGBN = new System.Windows.Forms.ComboBox();
			this.lblOrder = new System.Windows.Forms.Label();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnBSCD = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPhoneNumber = new System.Windows.Forms.TextBox();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnGrpSave = new System.Windows.Forms.Button();
			this.cboGrp = new System.Windows.Forms.ComboBox();
			this.btnSynchronization = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.chk = new System.Windows.Forms.CheckBox();
			this.spdList = new SpreadGrid.WinGrid();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.status = new System.Windows.Forms.ToolStripStatusLabel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.spdBSCD = new SpreadGrid.WinGrid();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(230)), ((System.Byte)(245)));
			this.panel1.Controls.Add(this.btnClear);
			this.panel1.Controls.Add(this.txtUSER);
			this.panel1.Controls.Add(this.cboPhoneNumber);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.cboGBN);
			this.panel1.Controls.Add(this.btnSend);
			this.panel1.Controls.Add(this.btnBSCD);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.lblOrder);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(856, 37);
			this.panel1.TabIndex = 2;
			// 
			// btnClear
			// 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnClear.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.btnClear.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(134)), ((System.Byte)(224)));
			this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
			this.btnClear.Location = new System.Drawing.Point(622, 8);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(96, 23);
			this.btnClear.TabIndex = 18;
			this.btnClear.Text = "Clear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// txtUSER
			// 
			this.txtUSER.ImeMode = System.Windows.Forms.ImeMode.HangulFull;
			this.txtUSER.Location = new System.Drawing.Point(260, 8);
			this.txtUSER.Name = "txtUSER";
			this.txtUSER.Size = new System.Drawing.Size(130, 21);
			this.txtUSER.TabIndex = 17;
			this.txtUSER.Click += new System.EventHandler(this.txtUSER_Click);
			this.txtUSER.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUSER_KeyDown);
			// 
			// cboPhoneNumber
			// 
			this.cboPhoneNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPhoneNumber.Enabled = false;
			this.cboPhoneNumber.FormattingEnabled = true;
			this.cboPhoneNumber.Location = new System.Drawing.Point(495, 8);
			this.cboPhoneNumber.Name = "cboPhoneNumber";
			this.cboPhoneNumber.Size = new System.Drawing.Size(121, 20);
			this.cboPhoneNumber.TabIndex = 16;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(395, 11);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(99, 12);
			this.label3.TabIndex = 15;
			this.label3.Text = "발신번호(SMSN)";
			// 
			// cboGBN
			// 
			this.cboGBN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboGBN.FormattingEnabled = true;
			this.cboGBN.Items.AddRange(new object[] {
            "[00] 전체",
            "[10] 업무관리부",
            "[20] 검사팀",
            "[30] CS,학술팀",
            "[40] 사무소",
            "[50] 영업사무소만"});
			this.cboGBN.Location = new System.Drawing.Point(101, 8);
			this.cboGBN.Name = "cboGBN";
			this.cboGBN.Size = new System.Drawing.Size(121, 20);
			this.cboGBN.TabIndex = 13;
			this.cboGBN.SelectedIndexChanged += new System.EventHandler(this.cboGBN_SelectedIndexChanged);
			// 
			// lblOrder
			// 
			this.lblOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblOrder.AutoSize = true;
			this.lblOrder.Location = new System.Drawing.Point(674, 16);
			this.lblOrder.Name = "lblOrder";
			this.lblOrder.Size = new System.Drawing.Size(0, 12);
			this.lblOrder.TabIndex = 11;
			// 
			// btnSend
			// 
			this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSend.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnSend.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.btnSend.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(134)), ((System.Byte)(224)));
			this.btnSend.Image = ((System.Drawing.Image)(resources.GetObject("btnSend.Image")));
			this.btnSend.Location = new System.Drawing.Point(757, 7);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(96, 23);
			this.btnSend.TabIndex = 10;
			this.btnSend.Text = "SMS 전송";
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnBSCD
			// 
			this.btnBSCD.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnBSCD.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.btnBSCD.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(134)), ((System.Byte)(224)));
			this.btnBSCD.Image = ((System.Drawing.Image)(resources.GetObject("btnBSCD.Image")));
			this.btnBSCD.Location = new System.Drawing.Point(4, 7);
			this.btnBSCD.Name = "btnBSCD";
			this.btnBSCD.Size = new System.Drawing.Size(96, 23);
			this.btnBSCD.TabIndex = 3;
			this.btnBSCD.Text = "수신부서";
			this.btnBSCD.UseVisualStyleBackColor = true;
			this.btnBSCD.Click += new System.EventHandler(this.btnBSCD_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(226, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "이름";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(856, 37);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(2, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(1190, 33);
			this.label2.TabIndex = 2;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(230)), ((System.Byte)(245)));
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.txtPhoneNumber);
			this.panel2.Controls.Add(this.btnDelete);
			this.panel2.Controls.Add(this.btnGrpSave);
			this.panel2.Controls.Add(this.cboGrp);
			this.panel2.Controls.Add(this.btnSynchronization);
			this.panel2.Location = new System.Drawing.Point(0, 38);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(856, 37);
			this.panel2.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(162, 11);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 19;
			this.label4.Text = "핸드폰번호";
			// 
			// txtPhoneNumber
			// 
			this.txtPhoneNumber.Location = new System.Drawing.Point(228, 6);
			this.txtPhoneNumber.Name = "txtPhoneNumber";
			this.txtPhoneNumber.Size = new System.Drawing.Size(130, 21);
			this.txtPhoneNumber.TabIndex = 18;
			this.txtPhoneNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPhoneNumber_KeyDown);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnDelete.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(134)), ((System.Byte)(224)));
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.Location = new System.Drawing.Point(807, 5);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(46, 23);
			this.btnDelete.TabIndex = 16;
			this.btnDelete.Text = "삭제";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnGrpSave
			// 
			this.btnGrpSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGrpSave.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnGrpSave.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.btnGrpSave.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(134)), ((System.Byte)(224)));
			this.btnGrpSave.Image = ((System.Drawing.Image)(resources.GetObject("btnGrpSave.Image")));
			this.btnGrpSave.Location = new System.Drawing.Point(710, 5);
			this.btnGrpSave.Name = "btnGrpSave";
			this.btnGrpSave.Size = new System.Drawing.Size(96, 23);
			this.btnGrpSave.TabIndex = 15;
			this.btnGrpSave.Text = "전송그룹 저장";
			this.btnGrpSave.UseVisualStyleBackColor = true;
			this.btnGrpSave.Click += new System.EventHandler(this.btnGrpSave_Click);
			// 
			// cboGrp
			// 
			this.cboGrp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboGrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboGrp.FormattingEnabled = true;
			this.cboGrp.Location = new System.Drawing.Point(378, 6);
			this.cboGrp.Name = "cboGrp";
			this.cboGrp.Size = new System.Drawing.Size(327, 20);
			this.cboGrp.TabIndex = 14;
			this.cboGrp.SelectedIndexChanged += new System.EventHandler(this.cboGrp_SelectedIndexChanged);
			// 
			// btnSynchronization
			// 
			this.btnSynchronization.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnSynchronization.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.btnSynchronization.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(134)), ((System.Byte)(224)));
			this.btnSynchronization.Image = ((System.Drawing.Image)(resources.GetObject("btnSynchronization.Image")));
			this.btnSynchronization.Location = new System.Drawing.Point(5, 6);
			this.btnSynchronization.Name = "btnSynchronization";
			this.btnSynchronization.Size = new System.Drawing.Size(146, 23);
			this.btnSynchronization.TabIndex = 11;
			this.btnSynchronization.Text = "DB2->MSSQL 동기화";
			this.btnSynchronization.UseVisualStyleBackColor = true;
			this.btnSynchronization.Click += new System.EventHandler(this.btnSynchronization_Click);
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel3.Controls.Add(this.chk);
			this.panel3.Controls.Add(this.spdList);
			this.panel3.Location = new System.Drawing.Point(0, 76);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(545, 440);
			this.panel3.TabIndex = 4;
			// 
			// chk
			// 
			this.chk.AutoSize = true;
			this.chk.Location = new System.Drawing.Point(41, 11);
			this.chk.Name = "chk";
			this.chk.Size = new System.Drawing.Size(15, 14);
			this.chk.TabIndex = 2;
			this.chk.UseVisualStyleBackColor = true;
			this.chk.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
			// 
			// spdList
			// 
			this.spdList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.spdList.BackColor = System.Drawing.Color.White;
			this.spdList.HorizontalScrollBar = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.spdList.Location = new System.Drawing.Point(2, 0);
			this.spdList.Name = "spdList";
			this.spdList.Size = new System.Drawing.Size(541, 438);
			this.spdList.TabIndex = 1;
			this.spdList.VerticalScrollBar = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.spdList.onCellDoubleClick += new SpreadGrid.CellDoubleClickEventHandler(this.spdList_onCellDoubleClick);
			// 
			// statusStrip1
			// 
			this.statusStrip1.AutoSize = false;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status});
			this.statusStrip1.Location = new System.Drawing.Point(0, 525);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(864, 22);
			this.statusStrip1.TabIndex = 6;
			// 
			// status
			// 
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(849, 17);
			this.status.Spring = true;
			this.status.Text = "Message : ";
			this.status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel4
			// 
			this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel4.Controls.Add(this.txtMessage);
			this.panel4.Controls.Add(this.spdBSCD);
			this.panel4.Location = new System.Drawing.Point(542, 76);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(314, 440);
			this.panel4.TabIndex = 7;
			// 
			// txtMessage
			// 
			this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtMessage.Location = new System.Drawing.Point(2, 193);
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.Size = new System.Drawing.Size(310, 245);
			this.txtMessage.TabIndex = 2;
			// 
			// spdBSCD
			// 
			this.spdBSCD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.spdBSCD.BackColor = System.Drawing.Color.White;
			this.spdBSCD.HorizontalScrollBar = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.spdBSCD.Location = new System.Drawing.Point(2, 0);
			this.spdBSCD.Name = "spdBSCD";
			this.spdBSCD.Size = new System.Drawing.Size(310, 192);
			this.spdBSCD.TabIndex = 1;
			this.spdBSCD.VerticalScrollBar = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// 
			// frmSendSMSMessage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(864, 547);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(872, 578);
			this.Name = "frmSendSMSMessage";
			this.Activated += new System.EventHandler(this.frmSendSMSMessage_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSendSMSMessage_FormClosed);
			this.Load += new System.EventHandler(this.frmSendSMSMessage_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
