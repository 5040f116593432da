/*
 * Reads order data through one NHibernate session in three ways: lookups by key, HQL queries that
 * name the Order entity and its mapped properties, and native SQL that names the T_Order table and
 * its columns directly. HQL queries return entities, strings or per-row value arrays, while the
 * native queries return raw rows or a single scalar.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using DataModel.Entity;
using System.Collections;

namespace DAL
{
    public class OrderDAL
    {
        private ISession _session;

        public OrderDAL(ISession session)
        {
            this._session = session;
        }

        public ISession Session
        {
            set { _session = value; }
        }

        public Order GetOrder(string id)
        {
            // Get checks the session cache first, then the database by primary key, and returns
            // null when no order has that id.
            return _session.Get<Order>(id);
        }


        /// <summary>
        /// HQL(Hibernate Query Language)
        /// 1：大小写不敏感(关键字)
        /// from Order
        /// FROM Order
        /// 2：大小写敏感(类名，属性名)
        /// from Order,entityName
        /// </summary>
        /// <returns></returns>
        public IList<Order> GetOrderList()
        {
            return _session.CreateQuery("From Order")
                .List<Order>();
        }

        /// <summary>
        /// 消除重复
        /// </summary>
        /// <returns></returns>
        public IList<string>GetUserName()
        {
            // DISTINCT collapses repeated user names so each one appears once; the tab characters
            // are ordinary whitespace to the HQL parser.
            return _session.CreateQuery("SELECT DISTINCT O.USERNAME\t\tFrom Order O")
                .List<string>();
        }

        public IList<Order> ConditionSearch()
        {
            return _session.CreateQuery(@"From Order O WHERE O.USERNAME='demo01' ")
                .List<Order>();
        }

        /// <summary>
        /// 排序 ASC正序 DESC
        /// </summary>
        /// <returns></returns>
        public IList<Order> SearchOrderByASC()
        {
            return _session.CreateQuery(@"From Order O ORDER BY O.USERNAME ASC")
                .List<Order>();
        }


        public IList<Order> SearchOrderByDESC()
        {
            return _session.CreateQuery(@"From Order O ORDER BY O.USERNAME DESC")
                .List<Order>();
        }

        public IList<object> SearchGroupBy()
        {
            // Each element is an object array holding an Id and its count of non-null USERNAME
            // values.
            return _session.CreateQuery("SELECT\tO.Id,COUNT(USERNAME) AS Amount\t\tFrom Order O GROUP BY O.Id")
                .List<object>();
        }

        /// <summary>
        /// 取最大时间
        /// </summary>
        /// <returns></returns>
        public IList<object> MAX()
        {
            return _session.CreateQuery("SELECT\tO.Id,MAX(DATE) AS Amount\t\tFrom Order O GROUP BY O.Id")
                .List<object>();
        }

        public IList<object> GetOrders()
        {
            // No entity mapping is added, so each row comes back as an object array of column
            // values rather than as an Order.
            return _session.CreateSQLQuery("SELECT * FROM T_Order").List<object>();
        }

        public int CountDatas()
        {
            // UniqueResult yields the single count, whose numeric type depends on the driver;
            // Convert.ToInt32 turns it into an int.
            return System.Convert.ToInt32(_session.CreateSQLQuery("SELECT COUNT(*) FROM T_Order").UniqueResult());
        }

        public IList<object> Search()
        {
            return _session.CreateSQLQuery("SELECT ID,[USER_NAME] FROM T_Order").List<object>();
        }
    }
}
