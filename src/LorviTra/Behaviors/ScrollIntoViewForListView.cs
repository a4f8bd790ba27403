/*
 * WPF behavior that keeps a ListView's selected item scrolled into view. Attaching subscribes to
 * selection changes and to item-container changes. Either event queues a dispatcher callback that
 * refreshes layout and scrolls to the current selection, and detaching removes both handlers.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;

namespace LorviTra.Behaviors {
    public class ScrollIntoViewForListView : Behavior<ListView> {
        protected override void OnAttached() {
            base.OnAttached();
            this.AssociatedObject.SelectionChanged += AssociatedObject_SelectionChanged;
            this.AssociatedObject.ItemContainerGenerator.ItemsChanged += ItemContainerGenerator_ItemsChanged;
        }

        void ItemContainerGenerator_ItemsChanged(object sender, ItemsChangedEventArgs e) {
            if (this.AssociatedObject.SelectedItem != null) {
                // BeginInvoke defers the scroll until the current event has finished. UpdateLayout
                // then makes the new containers measured before ScrollIntoView runs.
                this.AssociatedObject.Dispatcher.BeginInvoke(new System.Action(() => {
                    this.AssociatedObject.UpdateLayout();

                    // The selection may be cleared between queueing and running, so it is read
                    // again when the callback executes.
                    if (this.AssociatedObject.SelectedItem != null)
                        this.AssociatedObject.ScrollIntoView(this.AssociatedObject.SelectedItem);
                }));
            }
        }

        void AssociatedObject_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (this.AssociatedObject.SelectedItem != null) {
                this.AssociatedObject.Dispatcher.BeginInvoke(new System.Action(() => {
                    this.AssociatedObject.UpdateLayout();

                    if (this.AssociatedObject.SelectedItem != null)
                        this.AssociatedObject.ScrollIntoView(this.AssociatedObject.SelectedItem);
                }));
            }
        }

        /// <summary>
        /// Unsubscribes from the same ItemContainerGenerator used in OnAttached, so the list no
        /// longer raises events into this behavior.
        /// </summary>
        protected override void OnDetaching() {
            base.OnDetaching();
            this.AssociatedObject.ItemContainerGenerator.ItemsChanged -= ItemContainerGenerator_ItemsChanged;
            this.AssociatedObject.SelectionChanged -= AssociatedObject_SelectionChanged;
        }
    }
}
