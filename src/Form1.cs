using System.Windows.Forms;

namespace D2DBench
{
	public partial class Form1 : Form
	{
		public Form1()
		{
			InitializeComponent();
		}
	}
}
