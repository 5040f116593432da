/*
 * Runs read-only queries for Order entities through NHibernate's Criteria API, using a session
 * passed in at construction or replaced later through the Session setter. Each method builds a
 * fresh criteria on that session, adds a row limit, restrictions, an example match or ordering,
 * and lists the matching orders. Names such as "USERNAME" are mapped entity property names, not
 * column names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NHibernate;
using DataModel.Entity;
using NHibernate.Criterion;
using Order = DataModel.Entity.Order;

namespace DAL
{
    public class OrderCriteriaAPI
    {
        private ISession _session;
        public OrderCriteriaAPI(ISession session)
        {
            this._session = session;
        }
        public ISession Session
        {
            private get { return _session; }
            set { _session = value; }
        }
        public IList<Order> CreateCriteria()
        {
            var ordercriteria = _session.CreateCriteria(typeof(Order));
            // Caps the result at five rows; with no ordering added, which five come back is left
            // to the database.
            ordercriteria.SetMaxResults(5);
            return ordercriteria.List<Order>();
        }

        /// <summary>
        /// 容许编辑带条件的SQL语句，防止SQL攻击
        /// </summary>
        /// <returns></returns>
        public IList<Order> CreateLimitCriteria()
        {
            return _session
                .CreateCriteria(typeof(Order))
                .Add(Restrictions.Like("USERNAME", "demo%")).List<Order>();
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <returns></returns>
        public IList<Order> CreateOrderCriteria()
        {
            return _session
                .CreateCriteria(typeof(Order))
                .Add(Restrictions.Like("USERNAME", "demo%"))
                .AddOrder(new NHibernate.Criterion.Order("USERNAME",false))
                .List<Order>();
        }

        /// <summary>
        /// 查询条件：按示例精准匹配
        /// </summary>
        /// <returns></returns>
        public IList<Order> Query()
        {
            var order = new Order
            {
                Id = "02",
                USERNAME = "guest02",
                DATE = DateTime.Now
            };
           
            // Example matching adds an equality test for each non-null property of the sample
            // order; identifier properties are not part of it.
            return _session.CreateCriteria(typeof(Order))
                .Add(Example.Create(order)).List<Order>();
        }

        public IList<Order> Search(Order entity)
        {
            // Matches the given entity's string properties with LIKE, ignoring case, so wildcards
            // in its values take effect; '&' escapes them, so '10&%' matches the literal text
            // '10%'.
            var example = Example.Create(entity).IgnoreCase().EnableLike().SetEscapeCharacter('&');
            return _session.CreateCriteria(typeof(Order)).Add(example).List<Order>();
        }

        public IList<Order> GetUserName(string userName)
        {
            return _session.CreateCriteria(typeof(Order))
             .Add(Restrictions.Eq("USERNAME", userName))
            .List<Order>();

        }
    }
}
