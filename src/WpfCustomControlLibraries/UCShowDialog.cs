/*
 * This Grid hosts a main UIElement and, while IsShowDialog is true, lays a container generated in
 * code over it, holding a dim backdrop, the DialogContent and a close button. Property callbacks
 * drive everything: IsShowDialog becoming true calls Load, becoming false calls Unload(true), and
 * changes to MainContent or IsDialogContentCovered rebuild the overlay only while it is shown.
 * Load binds each generated part back to this control's properties, so later property changes
 * reach an open dialog without a rebuild. Unload finds overlays only by the fixed Name that Load
 * assigns, so the two must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace WpfCustomControlLibraries
{

    public class UCShowDialog : Grid
    {
        /// <summary>
        /// Defaults to Collapsed, so the close button stays hidden unless a caller sets it. The
        /// button follows this value through a binding made in Load; this callback only forwards
        /// the old and new values to OnCloseButtonVisibilityChanged.
        /// </summary>
        public static readonly DependencyProperty CloseButtonVisibilityProperty = DependencyProperty.Register("CloseButtonVisibility", typeof(Visibility), typeof(UCShowDialog), new PropertyMetadata(Visibility.Collapsed,
             //属性改变事件 
             new PropertyChangedCallback((d, e) =>
             {
                 UCShowDialog view = d as UCShowDialog;
                 if (view.OnCloseButtonVisibilityChanged != null)
                     //通知视图
                     view.OnCloseButtonVisibilityChanged(d, (Visibility)e.OldValue, (Visibility)e.NewValue);
             })));
        /// <summary>
        /// Raised with the control, the old visibility and the new visibility, and only when the
        /// value actually changes.
        /// </summary>
        public event Action<DependencyObject, Visibility, Visibility> OnCloseButtonVisibilityChanged;
        public Visibility CloseButtonVisibility
        {
            get => (Visibility)GetValue(CloseButtonVisibilityProperty);
            set => SetValue(CloseButtonVisibilityProperty, value);
        }

        /// <summary>
        /// Bound to the Margin of the white border around the dialog, so it has an effect only when
        /// IsDialogContentCovered is true, because the other layout has no border.
        /// </summary>
        public static readonly DependencyProperty DialogContentMarginProperty = DependencyProperty.Register("DialogContentMargin", typeof(Thickness), typeof(UCShowDialog), new PropertyMetadata(new Thickness(0)));
        public Thickness DialogContentMargin
        {
            get => (Thickness)GetValue(DialogContentMarginProperty);
            set => SetValue(DialogContentMarginProperty, value);
        }

        /// <summary>
        /// Despite its name, this value is bound to the Margin of the ContentControl hosting
        /// DialogContent in both layouts. In the covered layout that margin comes on top of the
        /// border's fixed padding of 10.
        /// </summary>
        public static readonly DependencyProperty DialogContentPaddingProperty = DependencyProperty.Register("DialogContentPadding", typeof(Thickness), typeof(UCShowDialog), new PropertyMetadata(new Thickness(0)));
        public Thickness DialogContentPadding
        {
            get => (Thickness)GetValue(DialogContentPaddingProperty);
            set => SetValue(DialogContentPaddingProperty, value);
        }

        /// <summary>
        /// Bound to the border's vertical alignment, so, like the margin, it only affects the
        /// covered layout.
        /// </summary>
        public static readonly DependencyProperty DialogContentVerticalAlignmentProperty = DependencyProperty.Register("DialogContentVerticalAlignment", typeof(VerticalAlignment), typeof(UCShowDialog), new PropertyMetadata(VerticalAlignment.Center));
        public VerticalAlignment DialogContentVerticalAlignment
        {
            get => (VerticalAlignment)GetValue(DialogContentVerticalAlignmentProperty);
            set => SetValue(DialogContentVerticalAlignmentProperty, value);
        }

        public static readonly DependencyProperty DialogContentHorizontalAlignmentProperty = DependencyProperty.Register("DialogContentHorizontalAlignment", typeof(HorizontalAlignment), typeof(UCShowDialog), new PropertyMetadata(HorizontalAlignment.Center));
        public HorizontalAlignment DialogContentHorizontalAlignment
        {
            get => (HorizontalAlignment)GetValue(DialogContentHorizontalAlignmentProperty);
            set => SetValue(DialogContentHorizontalAlignmentProperty, value);
        }

        /// <summary>
        /// True by default. Changing it while the dialog shows calls Load again to rebuild the
        /// overlay in the other layout; while the dialog is hidden the value is only read at the
        /// next Load.
        /// </summary>
        public static readonly DependencyProperty IsDialogContentCoveredProperty = DependencyProperty.Register("IsDialogContentCovered", typeof(bool), typeof(UCShowDialog), new PropertyMetadata(true, (d, e) => {
           //属性通知
            UCShowDialog dialog = (UCShowDialog)d;
            if (dialog.IsShowDialog)
            {
                //重新加载Dialog的内容
                dialog.Load();
            }
        }));
        public bool IsDialogContentCovered
        {
            get => (bool)GetValue(IsDialogContentCoveredProperty);
            set => SetValue(IsDialogContentCoveredProperty, value);
        }
        /// <summary>
        /// Clears every child, including any open overlay, before adding the new element; a null
        /// value leaves the grid empty. Because Clear also removed the overlay, Load runs again
        /// while the dialog shows, which restores the overlay and disables the new element.
        /// </summary>
        public static readonly DependencyProperty MainContentProperty = DependencyProperty.Register("MainContent", typeof(UIElement), typeof(UCShowDialog), new PropertyMetadata(null, (d, e) =>
        {//属性修改的回调
            UCShowDialog view = (UCShowDialog)d;
            //清除所有子元素
            view.Children.Clear();
            if (e.NewValue != null)
            {
                //添加元素
                view.Children.Add((UIElement)e.NewValue);
            }
            //重新加载
            if (view.IsShowDialog)
            {
                view.Load();
            }
        }));
        public UIElement MainContent
        {
            get => (UIElement)GetValue(MainContentProperty);
            set => SetValue(MainContentProperty, value);
        }

        /// <summary>
        /// Typed as object, so it may be a UIElement or data shown through templates. Each Load
        /// binds it into a fresh ContentControl host.
        /// </summary>
        public static readonly DependencyProperty DialogContentProperty = DependencyProperty.Register("DialogContent", typeof(object), typeof(UCShowDialog), new PropertyMetadata(null));
        public object DialogContent
        {
            get => GetValue(DialogContentProperty);
            set => SetValue(DialogContentProperty, value);
        }

        /// <summary>
        /// Bound to the close button's Command. The control never sets IsShowDialog itself, so this
        /// command is what the button relies on to close the dialog.
        /// </summary>
        public static readonly DependencyProperty CloseDialogCommandProperty = DependencyProperty.Register("CloseDialogCommand", typeof(System.Windows.Input.ICommand), typeof(UCShowDialog), new PropertyMetadata(null));
        public System.Windows.Input.ICommand CloseDialogCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(CloseDialogCommandProperty);
            set => SetValue(CloseDialogCommandProperty, value);
        }

        public static readonly DependencyProperty CloseDialogCommandParameterProperty = DependencyProperty.Register("CloseDialogCommandParameter", typeof(object), typeof(UCShowDialog), new PropertyMetadata(null));
        public object CloseDialogCommandParameter
        {
            get => GetValue(CloseDialogCommandParameterProperty);
            set => SetValue(CloseDialogCommandParameterProperty, value);
        }

        /// <summary>
        /// Raised after the overlay has been built or removed, so handlers already see the updated
        /// children.
        /// </summary>
        public event EventHandler<UCShowDialogIsShowDialogEventArgs> IsShowDialogChanged;
        /// <summary>
        /// Defaults to false, so nothing is overlaid at first. The callback runs only when the
        /// value actually changes, which means setting true twice does not rebuild the overlay.
        /// </summary>
        public static readonly DependencyProperty IsShowDialogProperty = DependencyProperty.Register("IsShowDialog", typeof(bool), typeof(UCShowDialog), new PropertyMetadata(false, (d, e) =>
        {
            UCShowDialog view = d as UCShowDialog;
            //处理值改变的逻辑
            if ((bool)e.NewValue)
            {
                view.Load();
            }
            else
            {
                view.Unload(true);
            }
            (d as UCShowDialog).IsShowDialogChanged?.Invoke(d, new UCShowDialogIsShowDialogEventArgs()
            {
                OldValue = (bool)e.OldValue,
                NewValue = (bool)e.NewValue
            });
        }));
        public bool IsShowDialog
        {
            get => (bool)GetValue(IsShowDialogProperty);
            set => SetValue(IsShowDialogProperty, value);
        }
        /// <summary>
        /// Holds the ContentControl created by the latest Load, so the next Load can clear its
        /// Content before a new host binds the same DialogContent.
        /// </summary>
        private ContentControl lastDialogContent;
        //构造器
        public UCShowDialog()
        {
        }

        /// <summary>
        /// Builds a complete new overlay on every call. Old overlays are removed with Unload(false)
        /// only after the new tree is assembled, then the remaining children are disabled and the
        /// container is appended last so it draws above them.
        /// </summary>
        private void Load()
        {
            //new 一个内容用于展示
            Grid container = new Grid() { Name = "UCShowDialog_ShowDialogContainer" };

            //绑定是否显示
            container.SetBinding(Grid.DataContextProperty, new Binding("IsShowDialog")
            {
                Source = this,
                Mode = BindingMode.OneWay
            });

            //关闭按钮
            Button closeButton = new Button()
            {
                Style = (Style)FindResource("ButtonWithStyle"),// 指定样式
                Content = new MaterialDesignThemes.Wpf.PackIcon { Kind = MaterialDesignThemes.Wpf.PackIconKind.BookmarkRemove, Width = 25, Height = 25 },
                Margin = new Thickness(5),
                Focusable = false,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                Padding = new Thickness(0),
                Width = 25,
                Height = 25,
            };

            //绑定关闭按钮的逻辑
            closeButton.SetBinding(Button.CommandProperty, new Binding("CloseDialogCommand")
            {
                Source = this
            });
            //绑定关闭按钮是否显示
            closeButton.SetBinding(Grid.VisibilityProperty, new Binding("CloseButtonVisibility")
            {
                Source = this
            });
            closeButton.SetBinding(Button.CommandParameterProperty, new Binding("CloseDialogCommandParameter")
            {
                Source = this
            });


            //弹窗下方遮罩
            Border background = new Border()
            {
                Background = Brushes.Black,//默认值
                Opacity = 0.6//默认值
            };
            // Added first, so the black backdrop at 0.6 opacity fills the container beneath the
            // dialog parts added after it.
            container.Children.Add(background);

            //弹出窗口
            // An element has one parent only, so the last overlay's host lets go of the content first.
            lastDialogContent?.ClearValue(ContentControl.ContentProperty);
            // Not focusable, so keyboard focus moves into the dialog's own content instead of
            // stopping on this host.
            ContentControl dialogContent = new ContentControl()
            {
                Focusable = false
            };
            // Recorded before the binding is made, so a later Load can release the element this
            // host displays.
            lastDialogContent = dialogContent;
            // One-way, so the host only reads DialogContent and never writes back to it.
            dialogContent.SetBinding(ContentControl.ContentProperty, new Binding("DialogContent")
            {
                Source = this,
                Mode = BindingMode.OneWay

            });
            dialogContent.SetBinding(Grid.MarginProperty, new Binding("DialogContentPadding")
            {
                Source = this,
                Mode = BindingMode.OneWay

            });

            //是否遮住主窗体以及组装UI
            if (IsDialogContentCovered)
            {
                // The white card, its 4-unit corners and its 10-unit padding are fixed here and
                // cannot be bound, unlike its margin and alignment.
                Border border = new Border()
                {
                    Background = Brushes.White,
                    CornerRadius = new CornerRadius(4),
                    Padding = new Thickness(10)
                };
                border.SetBinding(Grid.MarginProperty, new Binding("DialogContentMargin")
                {
                    Source = this
                });
                border.SetBinding(Grid.HorizontalAlignmentProperty, new Binding("DialogContentHorizontalAlignment")
                {
                    Source = this
                });
                border.SetBinding(Grid.VerticalAlignmentProperty, new Binding("DialogContentVerticalAlignment")
                {
                    Source = this
                });
                //组装子弹框内容
                Grid grid = new Grid();
                border.Child = grid;
                // The button goes in first and the content is inserted at index 0 next, so the
                // content renders underneath and the top-left button is drawn over its corner.
                grid.Children.Add(closeButton);//把关闭按钮与子弹出content组合在一起
                grid.Children.Insert(0, dialogContent);

                container.Children.Add(border);
            }
            else
            {
                // Without the card, the content and the button sit directly on the backdrop, and
                // the button's top-left alignment refers to the whole container.
                container.Children.Add(dialogContent);
                container.Children.Add(closeButton);

            }

            //移除旧的弹窗
            Unload(false);
            //禁用主内容
            this.Children.Cast<FrameworkElement>().ToList().ForEach(item => item.IsEnabled = false);

            //将内容展示到显示区域
            this.Children.Add(container);

        }
        //卸载UI
        private void Unload(bool enable)
        {
            // Queries again after each removal because the collection changes, and keeps looping
            // until no child with the overlay Name is left, so duplicates are removed too.
            FrameworkElement firstOrDefault;
            while ((firstOrDefault = this.Children.Cast<FrameworkElement>().FirstOrDefault(f1 => f1.Name == "UCShowDialog_ShowDialogContainer")) != null)
            {
                // With enable false (the call from Load) nothing is re-enabled, so the main
                // content stays disabled while the replacement overlay goes in.
                this.Children.Remove(firstOrDefault);
            }
            //重新启用主内容
            if (enable)
                this.Children.Cast<FrameworkElement>().ToList().ForEach(item => item.IsEnabled = enable);
        }

    }
    /// <summary>
    /// Carries the previous and new IsShowDialog values. The IsShowDialog callback fills both when
    /// it raises IsShowDialogChanged.
    /// </summary>
    public class UCShowDialogIsShowDialogEventArgs : EventArgs
    {
        public bool OldValue { get; set; }
        public bool NewValue { get; set; }
    }
}
