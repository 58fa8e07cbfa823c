/*
 * A tree view item that generates child containers of its own type and turns Space into a checkbox
 * toggle. When the data context is a TreeItemViewModel, Space without Alt runs
 * ChangeCheckBoxCommand if it can execute. The key is marked handled even when the command is
 * missing, so the base TreeViewItem does not receive it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obrotro.Console.CommonControls.TreeViewSupport
{
	public class ObrotroTreeViewItem : TreeViewItem
	{
		static ObrotroTreeViewItem()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof (ObrotroTreeViewItem),
				new FrameworkPropertyMetadata(typeof(ObrotroTreeViewItem)));
		}

		protected override DependencyObject GetContainerForItemOverride()
		{
			return new ObrotroTreeViewItem();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.Key == Key.Space &&
				(Keyboard.Modifiers & ModifierKeys.Alt) != ModifierKeys.Alt)
			{
				var viewModel = DataContext as TreeItemViewModel;
				if (viewModel != null)
				{
					var command = viewModel.ChangeCheckBoxCommand;
					if (command != null && command.CanExecute(null))
					{
						command.Execute(null);
					}

					e.Handled = true;
				}
			}
            
			if (!e.Handled)
				base.OnKeyDown(e);
		}
	}
}
