/*
 * A Silverlight user control that wraps a MediaElement with play/pause, volume, a seek slider and
 * jumps between timeline markers. Setting StringUriSource loads the video; when it opens, its
 * markers are kept in tmc, the jump buttons are shown only when there are at least two markers,
 * and the slider range is set to the duration in milliseconds. While playing, dtPos copies the
 * position into the slider, and majTimeLine tells the slider handler to ignore that update.
 * currentTimeLineMarker is updated by marker events, user seeks and the jump buttons. Mouse
 * movement shows the controls, and dt hides them again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace PlayerVideo
{
    public partial class VideoElement : UserControl
    {
        #region --- Propriétés Liées ---

        /// <summary>
        /// URI de la vidéo
        /// </summary>  
        public static readonly DependencyProperty StringUriSourceProperty =
            DependencyProperty.Register(
            "StringUriSource",
            typeof(string),
            typeof(VideoElement),
            new PropertyMetadata(string.Empty, OnUriChanged));

        /// <summary>
        /// Accesseur vers la propriété StringUriSourceProperty
        /// </summary>
        public string StringUriSource
        {
            get { return (string)GetValue(StringUriSourceProperty); }
            set { SetValue(StringUriSourceProperty, value); }
        }

        /// <summary>
        /// Each new StringUriSource value replaces mediaElement.Source, accepting either a relative
        /// or an absolute address.
        /// </summary>
        private static void OnUriChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Actions à effectuer lorsque StringUriSource change
            VideoElement ve = d as VideoElement;
            ve.mediaElement.Source = new Uri(e.NewValue as string, UriKind.RelativeOrAbsolute);
        }
        #endregion
        #region --- VARIABLESMEMBRES ---
        /// <summary>
        /// Hides the controls: it is started on mouse move and stopped on its first tick.
        /// </summary>
        private DispatcherTimer dt = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(2) };
        /// <summary>
        /// Empty until MediaOpened replaces it with mediaElement.Markers, so the jump buttons do
        /// nothing before the media opens.
        /// </summary>
        TimelineMarkerCollection tmc = new TimelineMarkerCollection();
        /// <summary>
        /// -1 means no marker has been passed yet, so the forward button goes to index 0.
        /// </summary>
        int currentTimeLineMarker = -1;
        /// <summary>
        /// True only while dtPos_Tick writes the slider, so timeLineProgress_ValueChanged can tell
        /// playback updates from user seeks.
        /// </summary>
        bool majTimeLine = false;

        private DispatcherTimer dtPos = new DispatcherTimer() { Interval = TimeSpan.FromMilliseconds(250) };

        #endregion
        public VideoElement()
        {
          
            InitializeComponent();

            // Les contrôles sont invisibles par défaut
            VisualStateManager.GoToState(this, "HiddenPlayer", true);

            this.LayoutRoot.MouseMove += new MouseEventHandler(LayoutRoot_MouseMove);
            dt.Tick += new EventHandler(dt_Tick);

            dtPos.Tick += new EventHandler(dtPos_Tick);

            timeLineProgress.ValueChanged += new RoutedPropertyChangedEventHandler<double>(timeLineProgress_ValueChanged);

            playPauseBtn.Checked += new RoutedEventHandler(playPauseBtn_Checked);
            playPauseBtn.Unchecked += new RoutedEventHandler(playPauseBtn_Unchecked);

            volumeDownBtn.Click += new RoutedEventHandler(volumeDownBtn_Click);
            volumeUpBtn.Click += new RoutedEventHandler(volumeUpBtn_Click);

            backwardBtn.Click += new RoutedEventHandler(backwardBtn_Click);
            forwardBtn.Click += new RoutedEventHandler(forwardBtn_Click);

            mediaElement.MediaOpened += new RoutedEventHandler(mediaElement_MediaOpened);
            mediaElement.MarkerReached += new TimelineMarkerRoutedEventHandler(mediaElement_MarkerReached);
            mediaElement.MediaFailed += new EventHandler<ExceptionRoutedEventArgs>(mediaElement_MediaFailed);
            mediaElement.MediaEnded += new RoutedEventHandler(mediaElement_MediaEnded);

            mediaElement.DownloadProgressChanged += new RoutedEventHandler(mediaElement_DownloadProgressChanged);

        }

        /// <summary>
        /// DownloadProgress runs from 0 to 1 and is shown directly in the bar.
        /// </summary>
        void mediaElement_DownloadProgressChanged(object sender, RoutedEventArgs e)
        {
            downloadProgress.Value = mediaElement.DownloadProgress;
        }

        /// <summary>
        /// Stop returns the position to the start; dtPos is not stopped here, so the slider follows
        /// back to zero.
        /// </summary>
        void mediaElement_MediaEnded(object sender, RoutedEventArgs e)
        {
            this.mediaElement.Stop();
        }

        void mediaElement_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("Le format de la vidéo et/ou son adresse sont incorrects.");
        }

        /// <summary>
        /// Seeks only on user changes, then points currentTimeLineMarker at the marker just before
        /// the new position. Example: markers at 10 s, 20 s and 30 s, seek to 15 s; the first later
        /// marker is index 1, so the current marker becomes 0. Past the last marker, no match is
        /// found and the index is left unchanged.
        /// </summary>
        void timeLineProgress_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!this.majTimeLine && this.mediaElement.Position.TotalMilliseconds != e.NewValue)
            {
                this.mediaElement.Position = TimeSpan.FromMilliseconds(e.NewValue);

                foreach (TimelineMarker tm in this.tmc)
                {
                    if(this.mediaElement.Position.TotalMilliseconds < tm.Time.TotalMilliseconds)
                    {
                        this.currentTimeLineMarker = this.tmc.IndexOf(
                            tm)-1;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The flag is set around the write so the resulting ValueChanged does not seek back.
        /// </summary>
        void dtPos_Tick(object sender, EventArgs e)
        {
            this.majTimeLine = true;
            this.timeLineProgress.Value = this.mediaElement.Position.TotalMilliseconds;
            this.majTimeLine = false;
        }

       

        /// <summary>
        /// Markers are matched by time, so when two share a time the lower index wins.
        /// </summary>
        void mediaElement_MarkerReached(object sender, TimelineMarkerRoutedEventArgs e)
        {
            foreach (TimelineMarker tm in this.tmc)
            {
                if (tm.Time == e.Marker.Time)
                {
                    this.currentTimeLineMarker = this.tmc.IndexOf(tm);
                    break;
                }
            }
        }

        void backwardBtn_Click(object sender, RoutedEventArgs e)
        {
  
            if (this.tmc.Count > 1)
            {
                // Going below 0 wraps to the last marker. With 3 markers and a current index of 0,
                // the index becomes 2.
                this.currentTimeLineMarker = (--this.currentTimeLineMarker >= 0) ? this.currentTimeLineMarker : (this.tmc.Count - 1);
                this.mediaElement.Position = this.tmc[this.currentTimeLineMarker].Time;
            }
        }

        void forwardBtn_Click(object sender, RoutedEventArgs e)
        {
            if (this.tmc.Count > 1)
            {
                // After MediaOpened, Markers is the same collection as tmc, so the modulo wraps:
                // with 3 markers, index 2 becomes 0.
                this.currentTimeLineMarker = (++this.currentTimeLineMarker) % this.mediaElement.Markers.Count;
                this.mediaElement.Position = this.tmc[this.currentTimeLineMarker].Time;
            }
        }

        void mediaElement_MediaOpened(object sender, RoutedEventArgs e)
        {
            this.tmc = this.mediaElement.Markers;
            // Fewer than two markers hides the jump buttons, matching the Count > 1 guard in their
            // handlers.
            if (this.tmc.Count < 2)
            {
                this.backwardBtn.Visibility = System.Windows.Visibility.Collapsed;
                this.forwardBtn.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.backwardBtn.Visibility = System.Windows.Visibility.Visible;
                this.forwardBtn.Visibility = System.Windows.Visibility.Visible;
            }

            this.timeLineProgress.Minimum = 0;
            // Uses milliseconds, the same unit dtPos_Tick writes and timeLineProgress_ValueChanged
            // reads.
            this.timeLineProgress.Maximum = this.mediaElement.NaturalDuration.TimeSpan.TotalMilliseconds;
        }

        /// <summary>
        /// Stopping dtPos keeps the slider from polling while paused.
        /// </summary>
        void playPauseBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            this.mediaElement.Pause();
            this.dtPos.Stop();
        }

        void playPauseBtn_Checked(object sender, RoutedEventArgs e)
        {
            // dtPos is started only here, so the slider moves only once playback has been started
            // from this button.
            this.mediaElement.Play();
            this.dtPos.Start();


        }

        void volumeUpBtn_Click(object sender, RoutedEventArgs e)
        {
            // Raises the volume in steps of 0.1 and caps it at 1.
            this.mediaElement.Volume += 0.1;
            this.mediaElement.Volume = Math.Min(this.mediaElement.Volume, 1);
        }

        void volumeDownBtn_Click(object sender, RoutedEventArgs e)
        {
            // Lowers the volume in steps of 0.1 and keeps it from going below 0.
            this.mediaElement.Volume -= 0.1;
            this.mediaElement.Volume = Math.Max(this.mediaElement.Volume, 0);
        }

        void LayoutRoot_MouseMove(object sender, MouseEventArgs e)
        {
            // Les contrôles sont visibles si la souris entre sur le composant
            VisualStateManager.GoToState(this, "VisiblePlayer", true);
            // The controls stay visible until dt ticks about two seconds later.
            dt.Start();
        }

        void dt_Tick(object sender, EventArgs e)
        {
            // Les contrôles sont cachés s'ils sont visibles depuis plus de 2 secondes
            VisualStateManager.GoToState(this, "HiddenPlayer", false);
            // Stopping the timer makes each show a single hide.
            dt.Stop();
        }
    }

}
