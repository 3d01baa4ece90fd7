/*
 * Checks main-menu behaviour seen on the screen: the colour escape codes written at start and
 * after settings changes, the redrawn menu, the messages for empty lists, and the "back" keys in
 * the music and background settings.
 */
using Xunit;

namespace Проект
{
    public class MenuTests
    {
        [Fact]
        public void Start_SetsDefaultColours_ShowsMenuAgainOnOtherKey_ExitsOn5()
        {
            using var t = new Terminal();
            // ANSI codes for a black foreground (30) on a cyan background (46).
            t.Expect("\u001b[30m\u001b[46m");
            t.Expect("Выход - 5");
            // A key that matches no item only brings the menu back.
            t.Keys("x");
            t.Expect("Выход - 5");
            t.Exit();
        }

        [Fact]
        public void EmptyLists_ShowTheirMessages()
        {
            using var t = new Terminal();
            t.Keys("1", "1");
            t.Expect("Список кафедр пуст!");
            t.Type("1");
            t.Keys("4", "2", "1");
            t.Expect("Список дисциплин пуст!");
            t.Type("1");
            t.Keys("4", "3", "1");
            t.Expect("Список приказов пуст!");
            t.Type("1");
            t.Keys("3");
            t.Exit();
        }

        [Fact]
        public void MusicSettings_ChosenMelodyStartsAgain_6GoesBack()
        {
            using var t = new Terminal();
            t.Keys("4", "1", "6");
            t.Expect("Выход - 5");
            // Picking melody "3" sets the default colours again and redraws the menu.
            t.Keys("4", "1", "3");
            t.Expect("\u001b[30m\u001b[46m");
            t.Expect("Выход - 5");
            t.Keys("1", "1");
            t.Expect("Список кафедр пуст!");
            t.Type("1");
            t.Keys("4");
            t.Exit();
        }

        [Fact]
        public void BackgroundSettings_Black_DrawsWhiteOnBlack_7GoesBack()
        {
            using var t = new Terminal();
            t.Keys("4", "2", "7");
            t.Expect("Выход - 5");
            t.Keys("4", "2", "6");
            // ANSI codes for a white foreground (37) on a black background (40).
            t.Expect("\u001b[37m\u001b[40m");
            t.Expect("Выход - 5");
            t.Exit();
        }
    }
}
