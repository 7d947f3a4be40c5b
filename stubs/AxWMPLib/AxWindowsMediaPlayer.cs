// スタンドイン（代役）: Windows Media Player の ActiveX コントロール AxWMPLib.AxWindowsMediaPlayer の代わりです。
// 本物は Windows にしかないので、動画・音声の再生はしません。
// Form1 が使うメンバーだけを持ち、渡されたファイルと再生中かどうかを覚えて、その状態を文字で表示します。
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";
        private bool playing;

        public AxHost.State OcxState { get; set; }
        public string uiMode { get; set; }
        public PlayerSettings settings { get; } = new PlayerSettings();
        public PlayerControls Ctlcontrols { get; }

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls(this);
            BackColor = System.Drawing.Color.Black;
            ForeColor = System.Drawing.Color.White;
            ShowState();
        }

        // ファイルを読み込み、autoStart なら再生、そうでなければ待つ
        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                // Nothing is loaded or played, unlike Windows Media Player; only the shown file
                // name and play or pause text change.
                playing = settings.autoStart && url != "";
                ShowState();
            }
        }

        // ファイルを閉じる
        public void close()
        {
            url = "";
            playing = false;
            ShowState();
        }

        internal void SetPlaying(bool play)
        {
            if (url != "")
            {
                playing = play;
                ShowState();
            }
        }

        private void ShowState()
        {
            if (url == "")
            {
                Text = "（ファイルなし）";
            }
            else if (playing)
            {
                Text = "▶ 再生中: " + url;
            }
            else
            {
                Text = "❚❚ 一時停止: " + url;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PlayerSettings
    {
        /// <summary>
        /// Starts as false here, whereas Windows Media Player starts with autoStart true.
        /// </summary>
        public bool autoStart { get; set; }
    }

    public class PlayerControls
    {
        private readonly AxWindowsMediaPlayer player;

        public PlayerControls(AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        public void play()
        {
            player.SetPlaying(true);
        }

        public void pause()
        {
            player.SetPlaying(false);
        }
    }
}
