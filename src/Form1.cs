/*
 * Shows right-button mouse gestures as a string of arrow characters in the form's label. A
 * right-button press clears the label and starts tracking, each move asks the shared MouseGesture
 * for a newly finished stroke and appends its arrow, and the release appends "end" and stops
 * tracking. The form and the label share the same three handlers, and every point is converted to
 * form client coordinates so both report positions in one space.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MouseGesture_Net
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private MouseGesture mg=new MouseGesture();

		public Form1()
		{
			//
			// Windows フォーム デザイナサポートに必要です。
			//
			InitializeComponent();

			//イベントをセット
			this.MouseDown +=new MouseEventHandler(Form1_MouseDown);
			this.MouseMove +=new MouseEventHandler(Form1_MouseMove);
			this.MouseUp +=new MouseEventHandler(Form1_MouseUp);
			// Presses that land over the label go to the label, not the form, so the label needs
			// the same handlers for gestures to start there.
			label1.MouseDown +=new MouseEventHandler(Form1_MouseDown);
			label1.MouseMove +=new MouseEventHandler(Form1_MouseMove);
			label1.MouseUp +=new MouseEventHandler(Form1_MouseUp);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(264, 88);
			this.label1.TabIndex = 0;
			this.label1.Text = "label1";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.label1);
			this.Name = "Form1";
			this.Text = "Form1";
			this.ResumeLayout(false);

		}
		#endregion

		private void Form1_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right){
				label1.Text="";

				//ラベルで押してもフォームの座標で始める
				mg.Start(this,PointToClient(((Control)sender).PointToScreen(new Point(e.X,e.Y))));
			}
		}

		private void Form1_MouseMove(object sender, MouseEventArgs e)
		{
			// Move events arrive with or without a button held, but Test returns none unless Start
			// was called, so plain hovering adds nothing.
			Arrow a=mg.Test(PointToClient(((Control)sender).PointToScreen(new Point(e.X,e.Y))));

			if(a!=Arrow.none)
			{
				switch(a)
				{
				case Arrow.up:
					label1.Text+="↑";
					break;
				case Arrow.right:
					label1.Text+="→";
					break;
				case Arrow.down:
					label1.Text+="↓";
					break;
				case Arrow.left:
					label1.Text+="←";
					break;
				}
			}
		}

		private void Form1_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right){
				label1.Text+="end";
				mg.End();
			}
		}
	}
}
