/*
 * Holds one department record, which Program reads from five-line blocks of departments.txt in the
 * same order as the constructor parameters. Department_Info prints it as indented, labelled lines
 * closed by a row of asterisks.
 */
using System;

namespace Проект
{
    class Department
    {
        public string Department_Name;
        public string Code;
        public string Abbreviation;
        /// <summary>
        /// Set by DateTime.Parse both on input and on reload, and written back with its default
        /// ToString, so a time part is stored and printed as well; for a date typed on its own,
        /// that time is midnight.
        /// </summary>
        public DateTime Date;
        public int Auditory;
        public Department(string department_Name, string code, string abbreviation, DateTime date, int auditory)
        {
            Department_Name = department_Name;
            Code = code;
            Abbreviation = abbreviation;
            Date = date;
            Auditory = auditory;
        }
        public void Department_Info()
        {
            Console.WriteLine("                                             Название кафедры: {0}", Department_Name);
            Console.WriteLine("                                             Код кафедры: {0}", Code);
            Console.WriteLine("                                             Аббревиатура кафедры: {0}", Abbreviation);
            Console.WriteLine("                                             Дата создания кафедры: {0}", Date);
            Console.WriteLine("                                             Аудитория: {0}", Auditory);
            Console.WriteLine("                                          ********************************************");
        }
    }
}
