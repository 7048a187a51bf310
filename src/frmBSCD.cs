/*
 * A modal picker of departments. On load it rebuilds the grid as a check column plus code and name
 * columns, and fills one row per FENBETO_ADDEPP record in code order. The 확인 button walks every
 * row and copies the code and name of each checked one before closing, and the caller reads
 * aryBSCD once the dialog has closed.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Send_SMSMessage
{
	/// <summary>
	/// 수신부서: lists the departments of FENBETO_ADDEPP and hands the checked ones back in aryBSCD.
	/// </summary>
	public class frmBSCD : System.Windows.Forms.Form
	{
		private SpreadGrid.WinGrid spdBSCD;
		private System.Windows.Forms.Button btnOK;

		private System.ComponentModel.IContainer components = null;

		// Each element is an ArrayList holding the department code at [0] and the name at [1].
		// It stays empty unless the dialog is closed with 확인.
		public ArrayList aryBSCD = new ArrayList();

		public frmBSCD()
		{
			InitializeComponent();
		}

		private void frmBSCD_Load(object sender, System.EventArgs e)
		{
			string pstrSql = "";

			// Dropping every column first means the three SetCol calls below build the grid from
			// nothing, with CHK, ADDECD and ADDENM at indexes 0, 1 and 2.
			this.spdBSCD.winSpread_Sheet1.ColumnCount = 0;
			this.spdBSCD.SetCol( "CHK", " ", true );
			// Width 60, editable and not hidden; the name column below differs only in its width
			// of 180.
			this.spdBSCD.SetCol( "ADDECD", "부서코드", 60, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false );
			this.spdBSCD.SetCol( "ADDENM", "부서명칭", 180, false, FarPoint.Win.Spread.Model.SortIndicator.None, FarPoint.Win.Spread.CellHorizontalAlignment.Left, FarPoint.Win.Spread.CellVerticalAlignment.Center, false );

			pstrSql = "";
			pstrSql += "SELECT ADDECD, ADDENM " + "\r" + "\n";
			pstrSql += "  FROM FENBETO_ADDEPP " + "\r" + "\n";
			pstrSql += " ORDER BY ADDECD " + "\r" + "\n";

			// The adapter opens the connection for the Fill and closes it again.
			System.Data.Odbc.OdbcDataAdapter ad = new System.Data.Odbc.OdbcDataAdapter( pstrSql, System.Configuration.ConfigurationManager.ConnectionStrings["MSSQL"].ConnectionString );
			DataTable dt = new DataTable();

			ad.Fill( dt );
			for( int i = 0; i < dt.Rows.Count; i++ )
			{
				// Each record grows the sheet by one row and fills that new last row, so after the
				// loop the row count equals the record count; an empty table leaves no rows.
				this.spdBSCD.winSpread_Sheet1.Rows.Count += 1;
				// Trim drops surrounding spaces from the stored values, so the code later copied
				// into aryBSCD carries none.
				this.spdBSCD.winSpread_Sheet1.Cells[this.spdBSCD.winSpread_Sheet1.Rows.Count - 1, this.spdBSCD.winSpread_Sheet1.Columns["ADDECD"].Index].Value = dt.Rows[i]["ADDECD"].ToString().Trim();
				this.spdBSCD.winSpread_Sheet1.Cells[this.spdBSCD.winSpread_Sheet1.Rows.Count - 1, this.spdBSCD.winSpread_Sheet1.Columns["ADDENM"].Index].Value = dt.Rows[i]["ADDENM"].ToString().Trim();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			for( int i = 0; i < this.spdBSCD.winSpread_Sheet1.Rows.Count; i++ )
			{
				// A row never checked holds null, which Convert.ToBoolean reads as false.
				if( Convert.ToBoolean( this.spdBSCD.winSpread_Sheet1.Cells[i, this.spdBSCD.winSpread_Sheet1.Columns["CHK"].Index].Value ) )
				{
					ArrayList add = new ArrayList();
					add.Add( this.spdBSCD.winSpread_Sheet1.Cells[i, this.spdBSCD.winSpread_Sheet1.Columns["ADDECD"].Index].Value );
					add.Add( this.spdBSCD.winSpread_Sheet1.Cells[i, this.spdBSCD.winSpread_Sheet1.Columns["ADDENM"].Index].Value );
					aryBSCD.Add( add );
				}
			}
			// No DialogResult is set before closing.
			this.Close();
		}

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.spdBSCD = new SpreadGrid.WinGrid();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// spdBSCD
			// 
			this.spdBSCD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.spdBSCD.BackColor = System.Drawing.Color.White;
			this.spdBSCD.HorizontalScrollBar = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.spdBSCD.Location = new System.Drawing.Point(2, 2);
			this.spdBSCD.Name = "spdBSCD";
			this.spdBSCD.Size = new System.Drawing.Size(330, 400);
			this.spdBSCD.TabIndex = 0;
			this.spdBSCD.VerticalScrollBar = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btnOK.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(134)), ((System.Byte)(224)));
			this.btnOK.Location = new System.Drawing.Point(236, 408);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "확인";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmBSCD
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(334, 436);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.spdBSCD);
			this.Name = "frmBSCD";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "수신부서";
			this.Load += new System.EventHandler(this.frmBSCD_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
