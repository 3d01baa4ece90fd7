/*
 * Holds one discipline record parsed from four-line blocks of disciplines.txt, with only the
 * course held as a number. Discipline_Info prints it in the same indented, asterisk-closed style
 * as the other record types.
 */
using System;

namespace Проект
{
    class Discipline
    {
        public string Discipline_Name;
        public string Speciality;
        /// <summary>
        /// Course number; any value int.Parse accepts is kept, including zero and negative numbers.
        /// </summary>
        public int Year;
        public string Faculty;
        public Discipline(string discipline_Name, string speciality, int year, string faculty)
        {
            Discipline_Name = discipline_Name;
            Speciality = speciality;
            Year = year;
            Faculty = faculty;
        }
        public void Discipline_Info()
        {
            Console.WriteLine("                                             Название дисциплины: {0}", Discipline_Name);
            Console.WriteLine("                                             Специальность: {0}", Speciality);
            Console.WriteLine("                                             Курс: {0}", Year);
            Console.WriteLine("                                             Факультет: {0}", Faculty);
            Console.WriteLine("                                          ********************************************");
        }
    }
}
