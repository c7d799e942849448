// Replacement for the Dbasic.EnhancedControls runtime library that the program was compiled against
// on the pocket device. Only the members that b4p calls are here, written from their callers, on
// top of Windows Forms (Mono).
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}

	/// <summary>
	/// One screen of the program. Only one is visible at a time.
	/// </summary>
	public class CEnhancedForm : Form
	{
		/// <summary>
		/// Raised by every show(), after the form is visible.
		/// </summary>
		public event EventHandler ShowEvent;

		static b4p Program
		{
			get { return (b4p)Thread.GetData(Thread.GetNamedDataSlot("b4p")); }
		}

		/// <summary>
		/// Makes this form the visible screen and hides the one shown before it. Before the message
		/// loop runs (the main form has no window yet), the form is only recorded:
		/// Application.Run(shownForm) shows it.
		/// </summary>
		public void show()
		{
			b4p program = Program;
			CEnhancedForm previous = program.shownForm;
			program.shownForm = this;
			if (program.mainForm == null) {
				program.mainForm = this;
			}
			if (program.mainForm.IsHandleCreated) {
				Show();
				Activate();
				if (previous != null && previous != this) {
					previous.Hide();
				}
			}
			if (ShowEvent != null) {
				ShowEvent(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Closing the main form ends the program.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (this == Program.mainForm) {
				Program.CloseProgram();
			}
		}
	}

	public class CEnhancedLabel : Label
	{
	}

	public class CEnhancedButton : Button
	{
	}

	public class CEnhancedTextBox : TextBox
	{
	}

	public class CEnhancedCheckBox : CheckBox
	{
	}

	/// <summary>
	/// Its own range is the union of the ranges that __main_app_start sets, so a value loaded from
	/// a profile fits before those ranges are set.
	/// </summary>
	public class CEnhancedNumUpDown : NumericUpDown
	{
		public CEnhancedNumUpDown()
		{
			Minimum = -20;
			Maximum = 5000;
		}
	}

	public class CEnhancedCombo : ComboBox
	{
		public CEnhancedCombo()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
	}

	/// <summary>
	/// A grid that shows dataTable through the table style TableStyles[0].
	/// </summary>
	public class CEnhancedTable : DataGrid
	{
		public DataTable dataTable = new DataTable("table");

		public CEnhancedTable()
		{
			DataGridTableStyle style = new DataGridTableStyle();
			style.MappingName = dataTable.TableName;
			TableStyles.Add(style);
			DataSource = dataTable;
		}

		public void AddCol(Type type, string header, int width, bool readOnly)
		{
			DataColumn column = dataTable.Columns.Add(header, type);
			column.ReadOnly = readOnly;
			DataGridTextBoxColumn columnStyle = new DataGridTextBoxColumn();
			columnStyle.MappingName = column.ColumnName;
			columnStyle.HeaderText = header;
			columnStyle.Width = width;
			columnStyle.ReadOnly = readOnly;
			TableStyles[0].GridColumnStyles.Add(columnStyle);
		}

		public void AddRow(object[] values)
		{
			dataTable.Rows.Add(values);
		}

		/// <summary>
		/// The background colour of the rows.
		/// </summary>
		public Color propColor
		{
			get { return TableStyles[0].BackColor; }
			set { TableStyles[0].BackColor = value; }
		}
	}

	/// <summary>
	/// The program's controls by name.
	/// </summary>
	public class CHtControls : Hashtable
	{
	}

	public class CEnhancedObject
	{
		b4p program;
		/// <summary>
		/// Object to name: the reverse of htControls.
		/// </summary>
		public Hashtable htShemotAzamim;

		public CEnhancedObject(b4p program)
		{
			this.program = program;
			htShemotAzamim = new Hashtable();
		}

		/// <summary>
		/// Hooks the control's event named eventName to the sub registered in htSubs under subName.
		/// </summary>
		public void AddRunTimeEvent(object control, string name, string eventName, string subName)
		{
			EventInfo controlEvent = control.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			SubCaller caller = new SubCaller(program, subName.ToLower(b4p.cul));
			controlEvent.AddEventHandler(control, Delegate.CreateDelegate(controlEvent.EventHandlerType, caller, "Call"));
			htShemotAzamim[control] = name;
		}

		class SubCaller
		{
			b4p program;
			string subName;

			public SubCaller(b4p program, string subName)
			{
				this.program = program;
				this.subName = subName;
			}

			public void Call(object sender, EventArgs e)
			{
				((b4p.del0)program.htSubs[subName])();
			}
		}
	}
}
