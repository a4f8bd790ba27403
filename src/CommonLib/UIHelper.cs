using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace CommonLib
{
    public static class UIHelper
    {
        /// <summary>
        /// Finds a Parent of a given item on the visual tree.
        /// </summary>
        /// <typeparam name="T">The type of the queried item.</typeparam>
        /// <param name="child">A direct or indirect child of the
        /// queried item.</param>
        /// <returns>The first parent item that matches the submitted
        /// type parameter. If not matching item can be found, a null
        /// reference is being returned.</returns>
        public static T FindParent<T>(DependencyObject child)
            where T : DependencyObject
        {
            //get parent item
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);

            //we've reached the end of the tree
            if (parentObject == null) return null;

            //check if the parent matches the type we're looking for
            if (parentObject is T parent)
                return parent;
            else
            {
                //use recursion to proceed with next level
                return FindParent<T>(parentObject);
            }
        }
        /// <summary>
        /// A Helper Method to Find Element control in Root control .
        /// </summary>
        /// <typeparam name="T">The type of the queried item.</typeparam>
        /// <param name="parent">Root to Find.</param>
        public static T FindVisualChild<T>(Visual parent) where T : Visual
        {
            // Depth-first search that returns the first match, checking each child before its
            // descendants. Returns null when nothing matches.
            T element = null;
            for (int i = 0, count = VisualTreeHelper.GetChildrenCount(parent); i < count; i++)
            {
                var child = (Visual)VisualTreeHelper.GetChild(parent, i);
                element = child as T;
                if (element == null)
                {
                    element = FindVisualChild<T>(child);
                }
                if (element != null)
                {
                    break;
                }
            }
            return element;
        }
        /// <summary>
        /// A Helper Method to Find Element control in Root control .
        /// </summary>
        /// <typeparam name="T">The type of the queried item.</typeparam>
        /// <param name="parent">Root to Find.</param>
        public static List<T> FindAllChilds<T>(DependencyObject parent) where T : DependencyObject
        {
            // Only a null root gives null. A root with no matches gives an empty list, so the
            // recursive AddRange is always safe.
            if (parent == null) return null;
            List<T> childrens = new List<T>();

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                // A matching element is collected, but its own descendants are not searched.
                if (child is T dependencyObject)
                {
                    childrens.Add(dependencyObject);
                }
                else
                {
                    childrens.AddRange(FindAllChilds<T>(child));
                }

            }
            return childrens;
        }


        /// <summary>
        /// Under virtualization, rows off screen have no container. ContainerFromIndex then returns
        /// null until the row is laid out and scrolled into view.
        /// </summary>
        public static DataGridRow GetDataGridRow(this DataGrid _DGV, int index)
        {
            var DataGridRow = (DataGridRow)_DGV.ItemContainerGenerator.ContainerFromIndex(index);
            if (DataGridRow == null)
            {
                _DGV.UpdateLayout();
                // Items[index] throws when index is outside the item range.
                _DGV.ScrollIntoView(_DGV.Items[index]);
                DataGridRow = (DataGridRow)_DGV.ItemContainerGenerator.ContainerFromIndex(index);
            }

            return DataGridRow;
        }
        public static DataGridCell GetDataGridCell(this DataGrid _DGV, int row, int column)
        {
            var DataGridRow = GetDataGridRow(_DGV, row);

            if (DataGridRow != null)
            {
                // The row's template may not be built yet. Scrolling to the row and column forces
                // the cells presenter to be created.
                DataGridCellsPresenter presenter = FindVisualChild<DataGridCellsPresenter>(DataGridRow);

                if (presenter == null)
                {
                    _DGV.ScrollIntoView(DataGridRow.Item, _DGV.Columns[column]);
                    _DGV.UpdateLayout();
                    presenter = FindVisualChild<DataGridCellsPresenter>(DataGridRow);
                }
                // The column index is resolved against the presenter's own generator, so it
                // follows display order among generated cells.
                return (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);

            }
            return null;
        }

    }

}
