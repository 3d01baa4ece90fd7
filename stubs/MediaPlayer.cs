// Заглушка вместо System.Windows.Media.MediaPlayer из WPF, которого нет вне Windows.
// Стоит на месте звукового устройства: его здесь нет, поэтому мелодия не играет.
namespace System.Windows.Media
{
    public class MediaPlayer
    {
        /// <summary>
        /// Empty here, unlike WPF, whose Play starts sound.
        /// </summary>
        public void Open(Uri source)
        {
        }
        public void Play()
        {
        }
    }
}
