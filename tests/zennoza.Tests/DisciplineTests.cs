/*
 * Checks the discipline section (main-menu key "2") in the same way as departments. Records are
 * matched by name and not by a code. The tests add two disciplines and list them, remove one by
 * name, and reject an empty field, a non-numeric course and a duplicate name. Each test ends by
 * comparing disciplines.txt with the expected text.
 */
using Xunit;

namespace Проект
{
    public class DisciplineTests
    {
        /// <summary>
        /// Each record is four lines, name, department, course and faculty, followed by an empty
        /// line.
        /// </summary>
        const string Two = "Базы данных\nИВТ\n3\nФИТ\n\nМеханика\nФизика\n2\nФМФ\n\n";

        [Fact]
        public void AddTwo_ListShowsBoth()
        {
            using var t = new Terminal();
            t.Keys("2", "2", "Базы данных\r", "ИВТ\r", "3\r", "ФИТ\r");
            t.Expect("Дисциплина успешно добавлена!");
            t.Keys("2", "Механика\r", "Физика\r", "2\r", "ФМФ\r");
            t.Expect("Дисциплина успешно добавлена!");
            t.Keys("1");
            t.Expect("Название дисциплины: Базы данных");
            t.Expect("Факультет: ФМФ");
            t.Type("1");
            t.Keys("4");
            t.Exit();
            Assert.Equal(Two, t.Read("disciplines.txt"));
        }

        [Fact]
        public void RemoveByName_OnlyTheOtherStays()
        {
            using var t = new Terminal(disciplines: Two);
            t.Keys("2", "3", "Базы данных\r", "1");
            t.Expect("Дисциплина удалена!");
            t.Keys("4");
            t.Exit();
            Assert.Equal(Two.Substring(Two.IndexOf("Механика")), t.Read("disciplines.txt"));
        }

        [Fact]
        public void EmptyField_BadCourse_RestartTheForm_ExistingNameWritesNothing()
        {
            using var t = new Terminal(disciplines: Two);
            // The second field is left empty, so the form restarts.
            t.Keys("2", "2", "Химия\r", "\r");
            t.Expect("Введена пустая строка!");
            // "первый" is not a number, so the course field is rejected.
            t.Keys("Химия\r", "Химфак\r", "первый\r");
            t.Expect("Введён неверный символ!");
            // Механика already exists, so nothing is added even though every field is valid.
            t.Keys("Механика\r", "Физика\r", "1\r", "ФМФ\r");
            t.Expect("Такая дисциплина уже существует!");
            t.Keys("4");
            t.Exit();
            Assert.Equal(Two, t.Read("disciplines.txt"));
        }

        [Fact]
        public void RemoveUnknownNameOrCancelled_LeavesFile()
        {
            using var t = new Terminal(disciplines: Two);
            t.Keys("2", "3", "Химия\r", "1");
            t.Expect("Дисциплина не найдена!");
            // "2" declines the removal of an existing name.
            t.Keys("3", "Механика\r", "2");
            t.Keys("4");
            t.Exit();
            Assert.Equal(Two, t.Read("disciplines.txt"));
        }
    }
}
