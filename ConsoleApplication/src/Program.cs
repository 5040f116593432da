/*
 * Builds an NHibernate session from the application's configuration, passes it to OrderDAL to load
 * order "01", then prints that order's id, user name and date.
 */
using NHibernate.Cfg;
using DataModel.Entity;

namespace ConsoleApplication
{
    class Program
    {
        static void Main(string[] args)
        {
            Configuration cfg = new Configuration().Configure();
            NHibernate.ISession session = cfg.BuildSessionFactory().OpenSession();

            // The DAL performs its queries through this session.
            DAL.OrderDAL orderDal = new DAL.OrderDAL(session);
            Order order = orderDal.GetOrder("01");
            System.Console.WriteLine("{0} {1} {2}", order.Id, order.USERNAME, order.DATE);

        }
    }
}
