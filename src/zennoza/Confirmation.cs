/*
 * Holds one signed order that ties a department, by its code, to a discipline, by its name,
 * together with an order number and the signer. Program builds these from four-line blocks of
 * confirmations.txt and calls Confirmation_Info to print each one.
 */
using System;

namespace Проект
{
    class Confirmation
    {
        /// <summary>
        /// This is the code string as typed in Add_Confirmations, which matched it exactly against
        /// an existing Department.Code before saving it.
        /// </summary>
        public string Department_Code;
        public string Discipline_Name;
        public int Order;
        public string Rector;
        public Confirmation(string department_Code, string discipline_Name, int order, string rector)
        {
            Department_Code = department_Code;
            Discipline_Name = discipline_Name;
            Order = order;
            Rector = rector;
        }
        public void Confirmation_Info()
        {
            Console.WriteLine("                                             Код кафедры: {0}", Department_Code);
            Console.WriteLine("                                             Название дисциплины: {0}", Discipline_Name);
            Console.WriteLine("                                             Номер приказа: {0}", Order);
            Console.WriteLine("                                             Проректор: {0}", Rector);
            Console.WriteLine("                                          ********************************************");
        }
    }
}
