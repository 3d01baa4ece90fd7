/*
 * Runs the program against seeded department and discipline files to check signing an order from
 * the third main-menu section. The first test signs an order, sees it in the listing and checks
 * the line layout written to confirmations.txt. The second test feeds one fault per attempt and
 * checks that none of them creates that file.
 */
using Xunit;

namespace Проект
{
    public class ConfirmationTests
    {
        /// <summary>
        /// One department record has five fields, one per line, and ends with an empty line.
        /// </summary>
        const string Departments = "Информатика\nИНФ\nИВТ\n01.09.1990 00:00:00\n305\n\n";
        const string Disciplines = "Базы данных\nИВТ\n3\nФИТ\n\n";

        [Fact]
        public void Sign_WritesOrder_ListShowsIt()
        {
            using var t = new Terminal(Departments, Disciplines);
            t.Keys("3", "2", "ИНФ\r", "Базы данных\r", "17\r", "Иванов Иван Иванович\r");
            t.Expect("Приказ подписан!");
            t.Keys("1");
            t.Expect("Номер приказа: 17");
            t.Expect("Проректор: Иванов Иван Иванович");
            t.Type("1");
            t.Keys("3");
            t.Exit();
            // An order is stored as department code, discipline name, number and rector name, each
            // on its own line, and then an empty line.
            Assert.Equal("ИНФ\nБазы данных\n17\nИванов Иван Иванович\n\n", t.Read("confirmations.txt"));
        }

        [Fact]
        public void UnknownCode_UnknownDiscipline_BadNumber_EmptyRector_WriteNothing()
        {
            using var t = new Terminal(Departments, Disciplines);
            t.Keys("3", "2", "ФИЗ\r");
            t.Expect("Кафедры с таким кодом нет в списке!");
            t.Keys("2", "ИНФ\r", "Механика\r");
            t.Expect("Дисциплина не найдена!");
            t.Keys("2", "ИНФ\r", "Базы данных\r", "сто\r");
            t.Expect("Введён неверный символ!");
            // After a rejected number the form starts again at the department code prompt without
            // the menu key "2".
            t.Keys("ИНФ\r", "Базы данных\r", "17\r", "\r");
            t.Expect("Введена пустая строка!");
            t.Keys("3");
            t.Exit();
            // Null means confirmations.txt was never created.
            Assert.Null(t.Read("confirmations.txt"));
        }
    }
}
