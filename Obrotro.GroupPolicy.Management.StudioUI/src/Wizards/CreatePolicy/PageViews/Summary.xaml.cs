/*
 * Code-behind whose constructor only builds the XAML-defined content, with DataTemplated naming
 * the ViewModels.Summary type.
 */
using System.Windows;
using System.Windows.Controls;
using Obrotro.Console.CommonControls;

namespace Obrotro.GroupPolicy.Management.StudioUI.Wizards.CreatePolicy.PageViews
{
	/// <summary>
	/// Interaction logic for Summary.xaml
	/// </summary>
    [DataTemplated(typeof(ViewModels.Summary))]
	public partial class Summary : UserControl
	{
		public Summary()
		{
			this.InitializeComponent();
		}
	}
}
