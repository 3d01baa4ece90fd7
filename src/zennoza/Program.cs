/*
 * Runs a console application for recording departments, disciplines and the orders that attach a
 * discipline to a department, with each kind stored as blank-line-terminated blocks of text in
 * departments.txt, disciplines.txt and confirmations.txt. Main applies the chosen music track and
 * colour scheme from the static music and background fields, then opens the main menu. Every
 * screen reads one key and moves on by calling the next screen's method directly, so navigation is
 * a chain of nested calls rather than a loop. List screens reload their file from disk on each
 * visit, while add and remove screens load the file, check it, then append to it or rewrite it.
 * The settings screens change a static field and call Main again to reapply it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Media;

namespace Проект
{
    class Program
    {
        /// <summary>
        /// One player for the whole run; each call to Main opens the selected track on this same
        /// instance and plays it.
        /// </summary>
        public static MediaPlayer player = new MediaPlayer();
        /// <summary>
        /// Track selector read by Main. It holds '\0' until Music_Settings stores a digit from '1'
        /// to '5', so the first run falls to the default case and plays the first track.
        /// </summary>
        public static char music;
        /// <summary>
        /// Colour selector read by Main. It starts as '\0' and is set to a digit from '1' to '6' by
        /// Background_Settings, so the first run uses the default cyan background with black text.
        /// </summary>
        public static char background;
        /// <summary>
        /// Entry point, also called again from both settings screens after they store a choice. It
        /// reapplies both settings every time, so changing the colour also reopens the current
        /// track and plays it again.
        /// </summary>
        static void Main()
        {
            // Any character outside '1' to '5', including the initial '\0', selects the same file
            // as case '1'.
            switch (music)
            {
                case '1':
                    player.Open(new Uri(@"Sounds\Музыка.mp3", UriKind.RelativeOrAbsolute));
                    break;
                case '2':
                    player.Open(new Uri(@"Sounds\Музыка2.mp3", UriKind.RelativeOrAbsolute));
                    break;
                case '3':
                    player.Open(new Uri(@"Sounds\Музыка3.mp3", UriKind.RelativeOrAbsolute));
                    break;
                case '4':
                    player.Open(new Uri(@"Sounds\Музыка4.mp3", UriKind.RelativeOrAbsolute));
                    break;
                case '5':
                    player.Open(new Uri(@"Sounds\Музыка5.mp3", UriKind.RelativeOrAbsolute));
                    break;
                default:
                    player.Open(new Uri(@"Sounds\Музыка.mp3", UriKind.RelativeOrAbsolute));
                    break;
            }
            player.Play();
            // Each case sets the background and, except for case '3', the text colour, so that the
            // pair stays readable.
            switch (background)
            {
                case '1':
                    Console.BackgroundColor = ConsoleColor.Cyan;
                    Console.ForegroundColor = ConsoleColor.Black;
                    break;
                case '2':
                    Console.BackgroundColor = ConsoleColor.DarkGreen;
                    Console.ForegroundColor = ConsoleColor.White;
                    break;
                case '3':
                    // Only the background changes here, so the text keeps whatever foreground an
                    // earlier choice left. For example, choosing 6 (white text) and then 3 gives
                    // white on magenta; choosing 3 straight after start keeps the black text set
                    // by the default scheme.
                    Console.BackgroundColor = ConsoleColor.Magenta;
                    break;
                case '4':
                    Console.BackgroundColor = ConsoleColor.DarkCyan;
                    Console.ForegroundColor = ConsoleColor.White;
                    break;
                case '5':
                    Console.BackgroundColor = ConsoleColor.DarkBlue;
                    Console.ForegroundColor = ConsoleColor.White;
                    break;
                case '6':
                    Console.BackgroundColor = ConsoleColor.Black;
                    Console.ForegroundColor = ConsoleColor.White;
                    break;
                default:
                    Console.BackgroundColor = ConsoleColor.Cyan;
                    Console.ForegroundColor = ConsoleColor.Black;
                    break;
            }
            // The new colours affect only output written from here on; Main_Menu's Console.Clear
            // fills the window with the new background.
            Main_Menu();
        }
        /// <summary>
        /// Меню
        /// </summary>
        static void Main_Menu()
        {
            // Top-level screen. Every option except exit hands control to a section menu, and
            // those menus come back here by calling Main_Menu again rather than by returning.
            Console.Title = "Закрепление дисциплин";
            Console.Clear();
            Console.WriteLine("               ***************************************************************************************\n" +
                              "               |  Кафедры - 1  |  Дисциплины - 2  |  Закрепление - 3  |  Настройки - 4  |  Выход - 5 |\n" +
                              "               ***************************************************************************************");
            Console.Write("Для начала работы введите номер пункта меню: ");
            // ReadKey(true) does not echo the key, and the screen reacts to a single key press
            // with no Enter needed.
            char key = Console.ReadKey(true).KeyChar;
            switch (key)
            {
                case '1':
                    Department_Menu();
                    break;
                case '2':
                    Discipline_Menu();
                    break;
                case '3':
                    Confirmation_Menu();
                    break;
                case '4':
                    Settings_Menu();
                    break;
                case '5':
                    // Exit code 0 ends the process directly from inside the chain of nested menu
                    // calls that led here.
                    Environment.Exit(0);
                    break;
                default:
                    // Any other key redraws this menu by calling it again.
                    Main_Menu();
                    break;
            }
        }
        /// <summary>
        /// Меню кафедр
        /// </summary>
        public static void Department_Menu()
        {
            // Dispatches to the three department screens. Adding and removing always end by
            // calling Department_Menu, Show_Departments does so once 1 is pressed, and option 4
            // goes back up through Main_Menu.
            Console.Title = "Закрепление дисциплин - Кафедры";
            Console.Clear();
            Console.WriteLine("                 *************************************************************************************\n" +
                              "                 |  Все кафедры - 1  |  Добавить кафедру - 2  |  Удалить кафедру - 3  |  В меню - 4  |\n" +
                              "                 *************************************************************************************");
            Console.Write("Введите номер пункта меню: ");
            char key = Console.ReadKey(true).KeyChar;
            switch (key)
            {
                case '1':
                    Show_Departments();
                    break;
                case '2':
                    Add_Departments();
                    break;
                case '3':
                    Remove_Departments();
                    break;
                case '4':
                    Main_Menu();
                    break;
                default:
                    Department_Menu();
                    break;
            }
        }
        /// <summary>
        /// Показать кафедры
        /// </summary>
        public static void Show_Departments()
        {
            // Reads departments.txt fresh on each visit, so records added or removed on other
            // screens appear at once; nothing is kept between screens.
            Console.Title = "Закрепление дисциплин - Все кафедры";
            Console.Clear();
            Console.WriteLine("                                                *******************************\n" +
                              "                                                |  Все кафедры  |  Назад - 1  |\n" +
                              "                                                *******************************");
            List<Department> departments = new List<Department>();
            char key;
            // A missing file leaves the list empty, which shows the empty-list banner below
            // instead of raising an error.
            if (File.Exists("departments.txt"))
            {
                StreamReader sr = new StreamReader("departments.txt");
                List<string> department = new List<string>();
                // The file is a sequence of five-line blocks (name, code, abbreviation, date,
                // room), each closed by an empty line. Non-empty lines collect in the buffer, and
                // the empty line turns the buffer into one Department; lines after the last empty
                // line never become a record.
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    if (line == "")
                    {
                        // Indices 0 to 4 follow the order in which Add_Departments writes the
                        // fields. For example, the block "Math", "M01", "MA", a date line, "305",
                        // "" gives a Department with Code "M01" and Auditory 305.
                        departments.Add(new Department(department[0], department[1], department[2], DateTime.Parse(department[3]), int.Parse(department[4])));
                        // Clearing empties the buffer for the next block; without it, the next
                        // record would read the previous block's fields at indices 0 to 4.
                        department.Clear();
                    }
                    else
                    {
                        department.Add(line);
                    }
                }
                // Closing releases the file before the screen waits for a key, so other screens
                // can open it for writing.
                sr.Close();
            }
            if (departments.Count == 0)
            {
                Console.WriteLine("                                                   *************************\n" +
                                  "                                                   |  Список кафедр пуст!  |\n" +
                                  "                                                   *************************");
            }
            else
            {
                foreach (var department in departments)
                {
                    department.Department_Info();
                }
            }
            // Any key other than 1 calls this screen again, which rereads the file and redraws the
            // list.
            key = Console.ReadKey(true).KeyChar;
            if (key == '1')
            {
                Department_Menu();
            }
            else
            {
                Show_Departments();
            }
        }
        /// <summary>
        /// Добавить кафедру
        /// </summary>
        public static void Add_Departments()
        {
            // Prompts for all five fields first, then loads the current file to check for
            // duplicates, and only then appends one block.
            Console.Title = "Закрепление дисциплин - Добавить кафедру";
            Console.Clear();
            Console.WriteLine("                                                  ************************\n" +
                              "                                                  |  Добавление кафедры  |\n" +
                              "                                                  ************************");
            Console.Write("Введите наименование кафедры: ");
            string department_Name = Console.ReadLine();
            // Only the exact empty string, from pressing Enter alone, triggers the message, the
            // 1.3-second pause and another call to Add_Departments; a line of spaces passes. The
            // code and abbreviation checks below follow the same pattern.
            if (department_Name == "")
            {
                Console.WriteLine("Введена пустая строка!");
                Thread.Sleep(1300);
                Add_Departments();
            }
            Console.Write("Введите код кафедры: ");
            string code = Console.ReadLine();
            if (code == "")
            {
                Console.WriteLine("Введена пустая строка!");
                Thread.Sleep(1300);
                Add_Departments();
            }
            Console.Write("Введите аббревиатуру кафедры: ");
            string abbreviation = Console.ReadLine();
            if (abbreviation == "")
            {
                Console.WriteLine("Введена пустая строка!");
                Thread.Sleep(1300);
                Add_Departments();
            }
            Console.Write("Введите дату создания кафедры (ДД.ММ.ГГГГ): ");
            DateTime date;
            try
            {
                // DateTime.Parse follows the current culture, so whether input in the DD.MM.YYYY
                // form from the prompt reads with the day first depends on that culture. Text it
                // cannot parse throws into the catch.
                date = DateTime.Parse(Console.ReadLine());
            }
            catch
            {
                Console.WriteLine("                                                ***************************\n" +
                                  "                                                |  Неверный формат даты!  |\n" +
                                  "                                                ***************************");
                // Giving date a value keeps it definitely assigned for the write below, because
                // execution continues after this catch.
                date = DateTime.Now;
                Thread.Sleep(1300);
                Add_Departments();
            }
            Console.Write("Введите номер аудитории: ");
            int auditory;
            try
            {
                // int.Parse accepts surrounding whitespace and a leading sign, so " -5 " is stored
                // as -5. Letters, empty input or values outside the Int32 range throw into the
                // catch.
                auditory = int.Parse(Console.ReadLine());
            }
            catch
            {
                Console.WriteLine("                                                 *****************************\n" +
                                  "                                                 |  Введён неверный символ!  |\n" +
                                  "                                                 *****************************");
                auditory = 0;
                Thread.Sleep(1300);
                Add_Departments();
            }
            // This is the same block parser as in Show_Departments, run after the prompts so the
            // duplicate check sees the file as it stands now.
            List<Department> departments = new List<Department>();
            if (File.Exists("departments.txt"))
            {
                StreamReader sr = new StreamReader("departments.txt");
                List<string> department = new List<string>();
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    if (line == "")
                    {
                        departments.Add(new Department(department[0], department[1], department[2], DateTime.Parse(department[3]), int.Parse(department[4])));
                        department.Clear();
                    }
                    else
                    {
                        department.Add(line);
                    }
                }
                sr.Close();
            }
            // A new department is refused if either its code or its name already exists, compared
            // exactly and case-sensitively. Repeating only the abbreviation, date or room is
            // allowed.
            Department d1 = departments.Find(department => department.Code == code);
            Department d2 = departments.Find(department => department.Department_Name == department_Name);
            if (d1 != null || d2 != null)
            {
                Console.Clear();
                Console.WriteLine("                                             ***********************************\n" +
                                  "                                             |  Такая кафедра уже существует!  |\n" +
                                  "                                             ***********************************");
                Thread.Sleep(1500);
                Department_Menu();
            }
            else
            {
                // Append mode adds the block at the end and creates the file if it does not exist
                // yet.
                StreamWriter sw = new StreamWriter("departments.txt", true);
                sw.WriteLine(department_Name);
                sw.WriteLine(code);
                sw.WriteLine(abbreviation);
                // The date is written through DateTime.ToString in the current culture's general
                // format, which includes the time, and the parsers read it back with
                // DateTime.Parse.
                sw.WriteLine(date);
                sw.WriteLine(auditory);
                // The empty line closes the record; without it the parsers would never build this
                // department.
                sw.WriteLine("");
                sw.Close();
                Console.Clear();
                Console.WriteLine("                                               ********************************\n" +
                                  "                                               |  Кафедра успешно добавлена!  |\n" +
                                  "                                               ********************************");
                Thread.Sleep(1500);
                Department_Menu();
            }
        }
        /// <summary>
        /// Удалить кафедру
        /// </summary>
        public static void Remove_Departments()
        {
            // Loads every department, removes the first one whose code matches exactly, then
            // rewrites the whole file from the remaining list.
            Console.Title = "Закрепление дисциплин - Удалить кафедру";
            Console.Clear();
            Console.WriteLine("                                                   **********************\n" +
                              "                                                   |  Удаление кафедры  |\n" +
                              "                                                   *********************");
            List<Department> departments = new List<Department>();
            if (File.Exists("departments.txt"))
            {
                StreamReader sr = new StreamReader("departments.txt");
                List<string> department = new List<string>();
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    if (line == "")
                    {
                        departments.Add(new Department(department[0], department[1], department[2], DateTime.Parse(department[3]), int.Parse(department[4])));
                        department.Clear();
                    }
                    else
                    {
                        department.Add(line);
                    }
                }
                sr.Close();
            }
            Console.Write("Введите код кафедры для удаления: ");
            string rmcode = Console.ReadLine();
            Console.Write("Нажмите 1 для удаления, нажмите любую клавишу для отмены: ");
            char key = Console.ReadKey(true).KeyChar;
            // The lookup runs before the key is checked, but the list and file change only when 1
            // is pressed and a match exists. Find returns the first match, so if two blocks share
            // a code only the earlier one is removed.
            Department dw = departments.Find(department => department.Code == rmcode);
            switch (key)
            {
                case '1':
                    // Only departments.txt is rewritten; orders in confirmations.txt that name
                    // this code stay as they are.
                    if (dw != null)
                    {
                        // List.Remove drops this exact object by reference, because Department
                        // does not override Equals.
                        departments.Remove(dw);
                        // Passing false truncates the file, so every remaining department is
                        // written back in the same layout Add_Departments uses. An empty list
                        // leaves an empty file, which later reads as an empty list.
                        StreamWriter sw = new StreamWriter("departments.txt", false);
                        foreach (var department in departments)
                        {
                            sw.WriteLine(department.Department_Name);
                            sw.WriteLine(department.Code);
                            sw.WriteLine(department.Abbreviation);
                            sw.WriteLine(department.Date);
                            sw.WriteLine(department.Auditory);
                            sw.WriteLine("");
                        }
                        sw.Close();
                        Console.Clear();
                        Console.WriteLine("                                               **********************\n" +
                                          "                                               |  Кафедра удалена!  |\n" +
                                          "                                               **********************");
                        Thread.Sleep(1300);
                        Department_Menu();
                    }
                    else
                    {
                        Console.Clear();
                        Console.WriteLine("                                            *****************************************\n" +
                                          "                                            |  Кафедры с таким кодом нет в списке!  |\n" +
                                          "                                            *****************************************");
                        Thread.Sleep(1300);
                        Department_Menu();
                    }
                    break;
                default:
                    Department_Menu();
                    break;
            }
        }
        /// <summary>
        /// Меню дисциплин
        /// </summary>
        public static void Discipline_Menu()
        {
            // Follows the same pattern as Department_Menu, for disciplines: its three screens come
            // back here by calling Discipline_Menu.
            Console.Title = "Закрепление дисциплин - Дисциплины";
            Console.Clear();
            Console.WriteLine("            **********************************************************************************************\n" +
                              "            |  Все дисциплины - 1  |  Добавить дисциплину - 2  |  Удалить дисциплину - 3  |  В меню - 4  |\n" +
                              "            **********************************************************************************************");
            Console.Write("Введите номер пункта меню: ");
            char key = Console.ReadKey(true).KeyChar;
            switch (key)
            {
                case '1':
                    Show_Disciplines();
                    break;
                case '2':
                    Add_Disciplines();
                    break;
                case '3':
                    Remove_Disciplines();
                    break;
                case '4':
                    Main_Menu();
                    break;
                default:
                    Discipline_Menu();
                    break;
            }
        }
        /// <summary>
        /// Показать дисциплины
        /// </summary>
        public static void Show_Disciplines()
        {
            // Rereads disciplines.txt on each visit; a missing file shows the empty-list banner.
            Console.Title = "Закрепление дисциплин - Все дисциплины";
            Console.Clear();
            Console.WriteLine("                                               **********************************\n" +
                              "                                               |  Все дисциплины  |  Назад - 1  |\n" +
                              "                                               **********************************");
            List<Discipline> disciplines = new List<Discipline>();
            char key;
            if (File.Exists("disciplines.txt"))
            {
                StreamReader sr = new StreamReader("disciplines.txt");
                List<string> discipline = new List<string>();
                // Discipline blocks are four lines (name, speciality, course, faculty) closed by
                // an empty line. Only the course is parsed, as an int, and lines after the last
                // empty line are not turned into a record.
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    if (line == "")
                    {
                        // For the block "Physics", "Engineering", "2", "Science", "" this builds a
                        // Discipline with Year 2.
                        disciplines.Add(new Discipline(discipline[0], discipline[1], int.Parse(discipline[2]), discipline[3]));
                        discipline.Clear();
                    }
                    else
                    {
                        discipline.Add(line);
                    }
                }
                sr.Close();
            }
            if (disciplines.Count == 0)
            {
                Console.WriteLine("                                                 ****************************\n" +
                                  "                                                 |  Список дисциплин пуст!  |\n" +
                                  "                                                 ****************************");
            }
            else
            {
                foreach (var discipline in disciplines)
                {
                    discipline.Discipline_Info();
                }
            }
            // Any key other than 1 reloads and redraws the list.
            key = Console.ReadKey(true).KeyChar;
            if (key == '1')
            {
                Discipline_Menu();
            }
            else
            {
                Show_Disciplines();
            }
        }
        /// <summary>
        /// Добавить дисциплину
        /// </summary>
        public static void Add_Disciplines()
        {
            // Collects the name, speciality, course and faculty, then checks the name against
            // disciplines.txt before appending a block.
            Console.Title = "Закрепление дисциплин - Добавить дисциплину";
            Console.Clear();
            Console.WriteLine("                                                 ***************************\n" +
                              "                                                 |  Добавление дисциплины  |\n" +
                              "                                                 ***************************");
            Console.Write("Введите наименование дисциплины: ");
            string discipline_Name = Console.ReadLine();
            // Only the exact empty string triggers the message, the pause and another call to
            // Add_Disciplines; the speciality and faculty checks work the same way.
            if (discipline_Name == "")
            {
                Console.WriteLine("Введена пустая строка!");
                Thread.Sleep(1300);
                Add_Disciplines();
            }
            Console.Write("Введите название специальности: ");
            string speciality = Console.ReadLine();
            if (speciality == "")
            {
                Console.WriteLine("Введена пустая строка!");
                Thread.Sleep(1300);
                Add_Disciplines();
            }
            Console.Write("Введите номер курса: ");
            int year;
            try
            {
                // The course accepts any Int32, so 0 or -1 pass. Non-numeric input or a number too
                // large for Int32 goes to the catch.
                year = int.Parse(Console.ReadLine());
            }
            catch
            {
                Console.WriteLine("                                                 *****************************\n" +
                                  "                                                 |  Введён неверный символ!  |\n" +
                                  "                                                 *****************************");
                year = 0;
                Thread.Sleep(1300);
                Add_Disciplines();
            }
            Console.Write("Введите название факультета: ");
            string faculty = Console.ReadLine();
            if (faculty == "")
            {
                Console.WriteLine("Введена пустая строка!");
                Thread.Sleep(1300);
                Add_Disciplines();
            }
            // The file is read after all the prompts, so the check below sees any discipline saved
            // before this form was submitted.
            List<Discipline> disciplines = new List<Discipline>();
            if (File.Exists("disciplines.txt"))
            {
                StreamReader sr = new StreamReader("disciplines.txt");
                List<string> discipline = new List<string>();
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    if (line == "")
                    {
                        disciplines.Add(new Discipline(discipline[0], discipline[1], int.Parse(discipline[2]), discipline[3]));
                        discipline.Clear();
                    }
                    else
                    {
                        discipline.Add(line);
                    }
                }
                sr.Close();
            }
            // Uniqueness is by name alone, exact and case-sensitive, so two disciplines may share
            // speciality, course and faculty.
            Discipline d = disciplines.Find(discipline => discipline.Discipline_Name == discipline_Name);
            if (d != null)
            {
                Console.Clear();
                Console.WriteLine("                                           **************************************\n" +
                                  "                                           |  Такая дисциплина уже существует!  |\n" +
                                  "                                           **************************************");
                Thread.Sleep(1500);
                Discipline_Menu();
            }
            // Append mode creates disciplines.txt if it is absent, and the empty line written last
            // closes the record for every parser.
            StreamWriter sw = new StreamWriter("disciplines.txt", true);
            sw.WriteLine(discipline_Name);
            sw.WriteLine(speciality);
            sw.WriteLine(year);
            sw.WriteLine(faculty);
            sw.WriteLine("");
            sw.Close();
            Console.Clear();
            Console.WriteLine("                                               ***********************************\n" +
                              "                                               |  Дисциплина успешно добавлена!  |\n" +
                              "                                               ***********************************");
            Thread.Sleep(1500);
            Discipline_Menu();
        }
        /// <summary>
        /// Удалить дисциплину
        /// </summary>
        public static void Remove_Disciplines()
        {
            // Deletion is keyed by discipline name, whereas departments are removed by code.
            Console.Title = "Закрепление дисциплин - Удалить дисциплину";
            Console.Clear();
            Console.WriteLine("                                                  *************************\n" +
                              "                                                  |  Удаление дисциплины  |\n" +
                              "                                                  ************************");
            List<Discipline> disciplines = new List<Discipline>();
            if (File.Exists("disciplines.txt"))
            {
                StreamReader sr = new StreamReader("disciplines.txt");
                List<string> discipline = new List<string>();
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    if (line == "")
                    {
                        disciplines.Add(new Discipline(discipline[0], discipline[1], int.Parse(discipline[2]), discipline[3]));
                        discipline.Clear();
                    }
                    else
                    {
                        discipline.Add(line);
                    }
                }
                sr.Close();
            }
            Console.Write("Введите название дисциплины для удаления: ");
            string rmname = Console.ReadLine();
            Console.Write("Нажмите 1 для удаления, нажмите любую клавишу для отмены: ");
            char key = Console.ReadKey(true).KeyChar;
            // Takes the first exact match by name, found before the confirm key is read.
            Discipline dw = disciplines.Find(discipline => discipline.Discipline_Name == rmname);
            switch (key)
            {
                case '1':
                    if (dw != null)
                    {
                        disciplines.Remove(dw);
                        // Overwrite mode rebuilds the file from the remaining list in the
                        // four-line-plus-blank layout the parsers expect. Orders in
                        // confirmations.txt that name this discipline stay as they are.
                        StreamWriter sw = new StreamWriter("disciplines.txt", false);
                        foreach (var discipline in disciplines)
                        {
                            sw.WriteLine(discipline.Discipline_Name);
                            sw.WriteLine(discipline.Speciality);
                            sw.WriteLine(discipline.Year);
                            sw.WriteLine(discipline.Faculty);
                            sw.WriteLine("");
                        }
                        sw.Close();
                        Console.Clear();
                        Console.WriteLine("                                                   *************************\n" +
                                          "                                                   |  Дисциплина удалена!  |\n" +
                                          "                                                   *************************");
                        Thread.Sleep(1300);
                        Discipline_Menu();
                    }
                    else
                    {
                        Console.Clear();
                        Console.WriteLine("                                                ****************************\n" +
                                          "                                                |  Дисциплина не найдена!  |\n" +
                                          "                                                ****************************");
                        Thread.Sleep(1300);
                        Discipline_Menu();
                    }
                    break;
                default:
                    Discipline_Menu();
                    break;
            }
        }
        /// <summary>
        /// Меню утверждений
        /// </summary>
        public static void Confirmation_Menu()
        {
            // Offers two actions. Within this program, confirmations.txt is only ever appended to,
            // by Add_Confirmations.
            Console.Title = "Закрепление дисциплин - Приказы";
            Console.Clear();
            Console.WriteLine("                               *************************************************************\n" +
                              "                               |  Все приказы - 1  |  Подписать приказ - 2  |  В меню - 3  |\n" +
                              "                               *************************************************************");
            Console.Write("Введите номер пункта меню: ");
            char key = Console.ReadKey(true).KeyChar;
            switch (key)
            {
                case '1':
                    Show_Confirmations();
                    break;
                case '2':
                    Add_Confirmations();
                    break;
                case '3':
                    Main_Menu();
                    break;
                default:
                    Confirmation_Menu();
                    break;
            }
        }
        /// <summary>
        /// Показать утверждения
        /// </summary>
        public static void Show_Confirmations()
        {
            Console.Title = "Закрепление дисциплин - Все приказы";
            Console.Clear();
            Console.WriteLine("                                                *******************************\n" +
                              "                                                |  Все приказы  |  Назад - 1  |\n" +
                              "                                                *******************************");
            // Only this screen reads confirmations.txt; a missing file shows the empty-list
            // banner.
            List<Confirmation> confirmations = new List<Confirmation>();
            char key;
            if (File.Exists("confirmations.txt"))
            {
                StreamReader sr = new StreamReader("confirmations.txt");
                List<string> confirmation = new List<string>();
                // Order blocks are department code, discipline name, order number and signer,
                // closed by an empty line. Index 2 must parse as an int.
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    if (line == "")
                    {
                        // For the block "M01", "Physics", "17", a name, "" this builds a
                        // Confirmation with Order 17.
                        confirmations.Add(new Confirmation(confirmation[0], confirmation[1], int.Parse(confirmation[2]), confirmation[3]));
                        confirmation.Clear();
                    }
                    else
                    {
                        confirmation.Add(line);
                    }
                }
                sr.Close();
            }
            if (confirmations.Count == 0)
            {
                Console.WriteLine("                                                  ***************************\n" +
                                  "                                                  |  Список приказов пуст!  |\n" +
                                  "                                                  ***************************");
            }
            else
            {
                foreach (var confirmation in confirmations)
                {
                    confirmation.Confirmation_Info();
                }
            }
            // Any key other than 1 reloads and redraws the list.
            key = Console.ReadKey(true).KeyChar;
            if (key == '1')
            {
                Confirmation_Menu();
            }
            else
            {
                Show_Confirmations();
            }
        }
        /// <summary>
        /// Добавить утверждения
        /// </summary>
        public static void Add_Confirmations()
        {
            // Links an existing department to an existing discipline. Both files are loaded first,
            // the code and then the name must each match a stored record, and only then are the
            // order number and signer asked for.
            Console.Title = "Закрепление дисциплин - Подписать приказ";
            Console.Clear();
            Console.WriteLine("                                                ************************\n" +
                              "                                                |  Подписание приказа  |\n" +
                              "                                                ************************");
            // The department and discipline parsers here repeat the block layout used on the
            // department and discipline screens.
            List<Department> departments = new List<Department>();
            if (File.Exists("departments.txt"))
            {
                StreamReader sr = new StreamReader("departments.txt");
                List<string> department = new List<string>();
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    if (line == "")
                    {
                        departments.Add(new Department(department[0], department[1], department[2], DateTime.Parse(department[3]), int.Parse(department[4])));
                        department.Clear();
                    }
                    else
                    {
                        department.Add(line);
                    }
                }
                sr.Close();
            }
            List<Discipline> disciplines = new List<Discipline>();
            if (File.Exists("disciplines.txt"))
            {
                StreamReader sr = new StreamReader("disciplines.txt");
                List<string> discipline = new List<string>();
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    if (line == "")
                    {
                        disciplines.Add(new Discipline(discipline[0], discipline[1], int.Parse(discipline[2]), discipline[3]));
                        discipline.Clear();
                    }
                    else
                    {
                        discipline.Add(line);
                    }
                }
                sr.Close();
            }
            Console.Write("Введите код кафедры: ");
            string department_Code = Console.ReadLine();
            // Exact, case-sensitive match on Code. If departments.txt is missing or empty, this
            // finds nothing and the screen reports that the code is not on the list.
            Department d = departments.Find(department => department.Code == department_Code);
            if (d != null)
            {
                Console.Write("Введите наименование дисциплины: ");
                string discipline_Name = Console.ReadLine();
                // The discipline only has to exist; the same department, discipline and order
                // number can be recorded more than once.
                Discipline dc = disciplines.Find(discipline => discipline.Discipline_Name == discipline_Name);
                if (dc != null)
                {
                    Console.Write("Введите номер приказа: ");
                    int order;
                    try
                    {
                        // Same int.Parse rules as the other numeric prompts: whitespace and a sign
                        // are allowed, while other text or overflow goes to the catch.
                        order = int.Parse(Console.ReadLine());
                    }
                    catch
                    {
                        Console.WriteLine("                                                 *****************************\n" +
                                          "                                                 |  Введён неверный символ!  |\n" +
                                          "                                                 *****************************");
                        order = 0;
                        Thread.Sleep(1300);
                        Add_Confirmations();
                    }
                    Console.Write("Введите ФИО проректора: ");
                    string rector = Console.ReadLine();
                    // An empty signer name leads to the pause and a call to Confirmation_Menu,
                    // unlike the other prompts, which call their own screen again.
                    if (rector == "")
                    {
                        Console.WriteLine("Введена пустая строка!");
                        Thread.Sleep(1300);
                        Confirmation_Menu();
                    }
                    // The typed code and name are saved as they are; they equal the matched
                    // records' values, because matching was exact.
                    StreamWriter sw = new StreamWriter("confirmations.txt", true);
                    sw.WriteLine(department_Code);
                    sw.WriteLine(discipline_Name);
                    sw.WriteLine(order);
                    sw.WriteLine(rector);
                    sw.WriteLine("");
                    sw.Close();
                    Console.Clear();
                    Console.WriteLine("                                                        **********************\n" +
                                      "                                                        |  Приказ подписан!  |\n" +
                                      "                                                        **********************");
                    Thread.Sleep(1500);
                    Confirmation_Menu();
                }
                else
                {
                    Console.Clear();
                    Console.WriteLine("                                                ****************************\n" +
                                      "                                                |  Дисциплина не найдена!  |\n" +
                                      "                                                ****************************");
                    Thread.Sleep(1500);
                    Confirmation_Menu();
                }
            }
            else
            {
                Console.Clear();
                Console.WriteLine("                                            *****************************************\n" +
                                  "                                            |  Кафедры с таким кодом нет в списке!  |\n" +
                                  "                                            *****************************************");
                Thread.Sleep(1500);
                Confirmation_Menu();
            }
        }
        /// <summary>
        /// Меню настроек
        /// </summary>
        public static void Settings_Menu()
        {
            // Entry to both settings screens. Each choice there ends in a call to Main, which
            // applies the stored value and returns to the main menu.
            Console.Title = "Закрепление дисциплин - Настройки";
            Console.Clear();
            Console.WriteLine("                                      *******************************************\n" +
                              "                                      |  Музыка - 1  |  Фон - 2  |  В меню - 3  |\n" +
                              "                                      *******************************************");
            Console.Write("Введите номер пункта меню: ");
            char key = Console.ReadKey(true).KeyChar;
            switch (key)
            {
                case '1':
                    Music_Settings();
                    break;
                case '2':
                    Background_Settings();
                    break;
                case '3':
                    Main_Menu();
                    break;
                default:
                    Settings_Menu();
                    break;
            }
        }
        /// <summary>
        /// Настройки мелодии
        /// </summary>
        public static void Music_Settings()
        {
            // Stores the chosen track digit in music and calls Main, which reopens the player with
            // that track and then shows the main menu.
            Console.Clear();
            Console.WriteLine("        ********************************************************************************************************\n" +
                              "        | Мелодия 1 (базовая) - 1 | Мелодия 2 - 2 | Мелодия 3 - 3 | Мелодия 4 - 4 | Мелодия 5 - 5 | В меню - 6 |\n" +
                              "        ********************************************************************************************************");
            Console.Write("Выберите мелодию:");
            char key = Console.ReadKey(true).KeyChar;
            switch (key)
            {
                case '1':
                    music = '1';
                    // Main also reapplies the current background choice, so the colours stay as
                    // they were.
                    Main();
                    break;
                case '2':
                    music = '2';
                    Main();
                    break;
                case '3':
                    music = '3';
                    Main();
                    break;
                case '4':
                    music = '4';
                    Main();
                    break;
                case '5':
                    music = '5';
                    Main();
                    break;
                case '6':
                    // Option 6 goes straight to the main menu without touching the player, so the
                    // current track keeps playing.
                    Main_Menu();
                    break;
                default:
                    // Unrecognised keys redraw this screen.
                    Music_Settings();
                    break;
            }
        }
        /// <summary>
        /// Настройки цвета фона
        /// </summary>
        public static void Background_Settings()
        {
            // Stores the colour digit in background and calls Main. This screen is drawn in the
            // current scheme until Main sets the new colours and Main_Menu clears the console with
            // them.
            Console.Clear();
            Console.WriteLine("  *******************************************************************************************************************\n" +
                              "  | Бирюзовый - 1 (базовый) | Зелёный - 2 | Пурпурный - 3 | Голубой - 4 | Тёмно-синий - 5 | Чёрный - 6 | В меню - 7 |\n" +
                              "  *******************************************************************************************************************");
            Console.Write("Выберите цвет фона:");
            char key = Console.ReadKey(true).KeyChar;
            switch (key)
            {
                case '1':
                    background = '1';
                    // Calling Main here also reopens and plays the current track, so changing the
                    // colour restarts the music.
                    Main();
                    break;
                case '2':
                    background = '2';
                    Main();
                    break;
                case '3':
                    background = '3';
                    Main();
                    break;
                case '4':
                    background = '4';
                    Main();
                    break;
                case '5':
                    background = '5';
                    Main();
                    break;
                case '6':
                    background = '6';
                    Main();
                    break;
                case '7':
                    // Option 7 returns without changing the colours or restarting the music.
                    Main_Menu();
                    break;
                default:
                    // Any other key redraws this screen with the colours unchanged.
                    Background_Settings();
                    break;
            }
        }
    }
}
