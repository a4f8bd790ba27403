/*
 * A content control that slides new content in from the right while a bitmap snapshot of the
 * presenter slides out to the left. On each content change, the template's presenter is rendered
 * into a brush on the overlay shape, and then both elements are translated across one control
 * width over half a second. The overlay is hidden when its animation completes. OnApplyTemplate
 * must have found both named template parts before any animation runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace WpfCustomControlLibraries
{
    [TemplatePart(Name = "PART_MainContent", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "PART_PaintArea", Type = typeof(Shape))]
    public class AnimatedContentControl : ContentControl
    {
        private Shape PART_PaintArea;

        private ContentPresenter PART_MainContent;

        static AnimatedContentControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AnimatedContentControl),
                  new FrameworkPropertyMetadata(typeof(AnimatedContentControl)));
        }

        public override void OnApplyTemplate()
        {
            // FindName gives null when a part is missing or has the wrong type, and
            // OnContentChanged checks for that.
            PART_PaintArea = Template.FindName("PART_PaintArea", this) as Shape;
            PART_MainContent = Template.FindName("PART_MainContent", this) as ContentPresenter;
            base.OnApplyTemplate();
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            // Changes made before the template is applied, or with a part missing, skip the
            // animation and only update the content.
            if (PART_PaintArea != null && PART_MainContent != null)
            {
                PART_PaintArea.Fill = GetBackgroundImage(PART_MainContent);
                AnimateIn();
            }
            base.OnContentChanged(oldContent, newContent);
        }
        private void AnimateIn()
        {
            var tt2 = new TranslateTransform();
            var tt1 = new TranslateTransform();
            PART_PaintArea.RenderTransform = tt1;
            PART_MainContent.RenderTransform = tt2;
            PART_PaintArea.Visibility = Visibility.Visible;
            // New content starts at X = ActualWidth and eases to 0, while the snapshot moves from
            // 0 to -ActualWidth; at width 300 both travel 300 pixels.
            tt2.BeginAnimation(TranslateTransform.XProperty, CreateDoubleAnimation(ActualWidth, 0));
            // Hiding the overlay on completion stops the stale snapshot from covering the live
            // content; Hidden still keeps its layout space.
            tt1.BeginAnimation(TranslateTransform.XProperty, CreateDoubleAnimation(0, -ActualWidth,
                (sender, e) => { PART_PaintArea.Visibility = Visibility.Hidden; }));
        }
        private AnimationTimeline CreateDoubleAnimation(double from, double to, EventHandler completed = null)
        {
            // BackEase in EaseOut mode with amplitude 0.5 overshoots the target slightly before
            // settling.
            IEasingFunction easingFunction = new BackEase() { Amplitude = 0.5, EasingMode = EasingMode.EaseOut };
            Duration duration = new Duration(TimeSpan.FromSeconds(0.5));
            var animation = new DoubleAnimation(from, to, duration) { EasingFunction = easingFunction };
            if (completed != null)
            {
                animation.Completed += completed;
            }
            // The Completed handler is attached before Freeze, which makes the timeline read-only.
            animation.Freeze();
            return animation;
        }
        private Brush GetBackgroundImage(Visual source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // Sizes are truncated to whole pixels, so a width of 0.6 becomes 0; RenderTargetBitmap
            // needs positive dimensions, so a transparent brush is used instead.
            if ((int)ActualWidth <= 0 || (int)ActualHeight <= 0)
            {
                return Brushes.Transparent;
            }
            // At 96 DPI one device-independent unit maps to one pixel, so the bitmap matches the
            // control's actual size.
            var renderTarget = new RenderTargetBitmap((int)ActualWidth,
                                                      (int)ActualHeight,
                                                      96, 96, PixelFormats.Pbgra32);
            renderTarget.Render(source);
            var imageBrush = new ImageBrush(renderTarget);
            imageBrush.Freeze();
            return imageBrush;
        }
    }
}
