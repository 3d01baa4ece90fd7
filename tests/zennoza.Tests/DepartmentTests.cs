/*
 * Checks the department section (main-menu key "1") by adding, listing and removing departments
 * and by rejecting bad forms. Each test then reads departments.txt back from the test's own
 * folder.
 */
using Xunit;

namespace Проект
{
    public class DepartmentTests
    {
        /// <summary>
        /// Two records of five lines each: name, code, short name, date with time, room number;
        /// each record is followed by an empty line.
        /// </summary>
        const string Two = "Информатика\nИНФ\nИВТ\n01.09.1990 00:00:00\n305\n\nФизика\nФИЗ\nФЗ\n15.03.1985 00:00:00\n12\n\n";

        [Fact]
        public void AddTwo_ListShowsBoth()
        {
            using var t = new Terminal();
            // The date is typed as "01.09.1990" but stored as "01.09.1990 00:00:00", as the final
            // assertion shows.
            t.Keys("1", "2", "Информатика\r", "ИНФ\r", "ИВТ\r", "01.09.1990\r", "305\r");
            t.Expect("Кафедра успешно добавлена!");
            t.Keys("2", "Физика\r", "ФИЗ\r", "ФЗ\r", "15.03.1985\r", "12\r");
            t.Expect("Кафедра успешно добавлена!");
            t.Keys("1");
            t.Expect("Название кафедры: Информатика");
            // Expect searches only after the previous match, so this finds the second record's
            // room after the first record's name.
            t.Expect("Аудитория: 12");
            t.Type("1");
            t.Keys("4");
            t.Exit();
            Assert.Equal(Two, t.Read("departments.txt"));
        }

        [Fact]
        public void RemoveByCode_OnlyTheOtherStays()
        {
            using var t = new Terminal(departments: Two);
            // The trailing "1" answers the confirmation question after the code.
            t.Keys("1", "3", "ИНФ\r", "1");
            t.Expect("Кафедра удалена!");
            t.Keys("4");
            t.Exit();
            // Only the Физика record, from its name to the file end, should be left.
            Assert.Equal(Two.Substring(Two.IndexOf("Физика")), t.Read("departments.txt"));
        }

        [Fact]
        public void EmptyField_BadDate_BadAuditory_RestartTheForm_ExistingCodeWritesNothing()
        {
            using var t = new Terminal(departments: Two);
            t.Keys("1", "2", "\r");
            t.Expect("Введена пустая строка!");
            // 31 February has no such date, so the date is rejected and the form restarts at the
            // name.
            t.Keys("Химия\r", "ХИМ\r", "ХМ\r", "31.02.2020\r");
            t.Expect("Неверный формат даты!");
            t.Keys("Химия\r", "ХИМ\r", "ХМ\r", "01.02.2020\r", "сто\r");
            t.Expect("Введён неверный символ!");
            // ФИЗ is already in the file, so the whole valid form is refused.
            t.Keys("Химия\r", "ФИЗ\r", "ХМ\r", "01.02.2020\r", "100\r");
            t.Expect("Такая кафедра уже существует!");
            t.Keys("4");
            t.Exit();
            Assert.Equal(Two, t.Read("departments.txt"));
        }

        [Fact]
        public void RemoveUnknownCodeOrCancelled_LeavesFile()
        {
            using var t = new Terminal(departments: Two);
            t.Keys("1", "3", "ХИМ\r", "1");
            t.Expect("Кафедры с таким кодом нет в списке!");
            // Answering "2" at the confirmation leaves ИНФ in place.
            t.Keys("3", "ИНФ\r", "2");
            t.Keys("4");
            t.Exit();
            Assert.Equal(Two, t.Read("departments.txt"));
        }
    }
}
