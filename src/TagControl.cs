using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace PerfectWorldDF {
	/// <summary>
	/// One row per tag: a right-aligned description label, an enable box when the tag is optional,
	/// and one ArgumentControl per argument, indented below the label.
	/// </summary>
	class TagControl : UserControl {
		Label label;
		CheckBox optionCheck;
		WorldGenCategory cat;
		List<ArgumentControl> args;
		WorldGenFileManager fileManager;
		int tagIndex;
		const int indent=48;
		const int argHeight=24;

		public Label Label
		{
			get {
				return label;
			}
		}
		public int TagIndex
		{
			get {
				return tagIndex;
			}
		}
		public List<ArgumentControl> ArgumentControls
		{
			get {
				return args;
			}
		}

		public TagControl(
			WorldGenFileManager fileManager,
			int tagIndex,
			ToolTip toolTip
		) {
			args=new List<ArgumentControl>();
			cat=fileManager.Tags[tagIndex].Category;
			this.fileManager=fileManager;
			this.tagIndex=tagIndex;
			BorderStyle=BorderStyle.FixedSingle;
			Anchor=AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			SuspendLayout();

			label=new Label();
			label.Location=new Point(0,0);
			label.Size=new Size(175,argHeight-2);
			label.TextAlign=ContentAlignment.MiddleRight;
			label.Text=fileManager.Tags[tagIndex].Description;
			Controls.Add(label);

			if(fileManager.Tags[tagIndex].Optional) {
				optionCheck=new CheckBox();
				optionCheck.Location=new Point(179,0);
				optionCheck.Size=new Size(20,argHeight);
				optionCheck.CheckedChanged+=
					new EventHandler(optionCheck_CheckedChanged);
				Controls.Add(optionCheck);
				toolTip.SetToolTip(
					optionCheck,
					"This tag is optional. Check this box to use."
				);
			}

			// A single argument shares the label's row; with several, the first starts one row
			// down so the label sits alone above them.
			int argIndex=1;
			if(fileManager.Tags[tagIndex].ArgumentList.Count==1) {
				argIndex=0;
			}
			for(int i=0;i<fileManager.Tags[tagIndex].ArgumentList.Count;i++) {
				ArgumentControl currentArg=new ArgumentControl(
					fileManager,
					tagIndex,
					i,
					toolTip
				);
				currentArg.Location=new Point(
					indent,
					argHeight*argIndex
				);
				Controls.Add(currentArg);
				args.Add(currentArg);
				argIndex++;
			}
			// The extra row is only reserved when the arguments start below the label. Example:
			// three arguments give 24*3+24 = 96 pixels; one argument gives 24.
			int borderHeight=argHeight;
			if(fileManager.Tags[tagIndex].ArgumentList.Count==1) {
				borderHeight=0;
			}
			MinimumSize=new Size(
				500,
				argHeight*
				fileManager.Tags[tagIndex].ArgumentList.Count
				+borderHeight
			);
			Size=new Size(
				500,
				argHeight*
				fileManager.Tags[tagIndex].ArgumentList.Count
				+borderHeight
			);
			ResumeLayout();
		}

		/// <summary>
		/// Writes the enable state into the current parameter set, then refreshes the arguments so
		/// they are enabled or disabled to match.
		/// </summary>
		private void optionCheck_CheckedChanged(
			object sender,
			EventArgs e
		) {
			if(optionCheck.Checked) {
				fileManager.CurrentParamSet.Tags[tagIndex].Used=true;
			} else {
				fileManager.CurrentParamSet.Tags[tagIndex].Used=false;
			}
			UpdateValue();
		}

		/// <summary>
		/// Pulls values from the current parameter set into the controls. The box is only assigned
		/// when it differs, so a change raised here can only write back the same value.
		/// </summary>
		public void UpdateValue() {
			if(
				optionCheck!=null
				&& optionCheck.Checked!=
				fileManager.CurrentParamSet.Tags[tagIndex].Used
			) {
				optionCheck.Checked=
					fileManager.CurrentParamSet.Tags[tagIndex].Used;
			}
			foreach(ArgumentControl arg in args) {
				arg.UpdateValue();
			}
		}

	}
}
