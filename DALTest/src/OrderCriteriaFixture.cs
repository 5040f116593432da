/*
 * Tests OrderCriteriaAPI's queries against a database through NHibernate sessions. Fixture setup
 * builds one SessionManager. Each SetUp opens a new session and wraps the API around it. Most
 * tests save their own orders inside a transaction on that session, query through the API, and
 * roll back. GetUserNameTest instead relies on data already stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using DataModel.Entity;
using DAL;
using NUnit.Framework;

namespace DALTest
{
   /// <summary>
   /// Runs only if NUnit finds its tests without a fixture attribute.
   /// </summary>
   public class OrderCriteriaFixture
    {
        /// <summary>
        /// SaveOrders writes through this session and _orderCriteriaAPI reads through it, so the
        /// queries see what the test saved in its still-open transaction.
        /// </summary>
        ISession _session;
        SessionManager _sessionManager;
        OrderCriteriaAPI _orderCriteriaAPI;

        [TestFixtureSetUp]
        public void TestFixtureSetup()
        {
            _sessionManager = new SessionManager();
        }

        [SetUp]
        public void SetUp()
        {
            // Each test gets its own session from the one manager built at fixture setup.
            _session = _sessionManager.GetSession();
            _orderCriteriaAPI = new OrderCriteriaAPI(_session);
        }

        [Test]
        public void GetUserNameTest()
        {
            // Expects exactly one order for this user name in the stored data.
            IList<Order> order = _orderCriteriaAPI.GetUserName("testuser01");
            Assert.AreEqual(1, order.Count);
        }

        /// <summary>
        /// SearchTest saves a same-name order one day later, so the date has to narrow that match
        /// away.
        /// </summary>
        static readonly DateTime Date = new DateTime(2026, 8, 2);

        /// <summary>
        /// Saves one order a user name, with ids 10 onwards, on the test's session; the test
        /// rolls them back.
        /// </summary>
        void SaveOrders(params string[] userNames)
        {
            // The id is string concatenation, so it always starts with "1": three names give "10",
            // "11", "12", and an eleventh gives "110". It never clashes with the "02" or "20" ids
            // saved elsewhere.
            for (int i = 0; i < userNames.Length; i++)
                _session.Save(new Order(Date, userNames[i]) { Id = "1" + i });
        }

        static string[] UserNames(IList<Order> orders)
        {
            // The array keeps the query's result order, which CreateOrderCriteriaTest checks,
            // while other tests ignore it.
            return orders.Select(o => o.USERNAME).ToArray();
        }

        [Test]
        public void SessionSetterTest()
        {
            // The second session holds an order, in an open transaction, that the first can't see.
            using (ISession second = _sessionManager.GetSession())
            using (ITransaction transaction = second.BeginTransaction())
            {
                // Flush sends the insert inside the second session's uncommitted transaction;
                // without it the order would only sit in that session's cache and neither object
                // could find it.
                second.Save(new Order(Date, "swapuser") { Id = "02" });
                second.Flush();
                OrderDAL orderDAL = new OrderDAL(_session);
                Assert.IsNull(orderDAL.GetOrder("02"));
                Assert.AreEqual(0, _orderCriteriaAPI.GetUserName("swapuser").Count);
                // Setting the Session property points both objects at the second session, where
                // the uncommitted order is visible.
                orderDAL.Session = second;
                _orderCriteriaAPI.Session = second;
                Assert.IsNotNull(orderDAL.GetOrder("02"));
                Assert.AreEqual(1, _orderCriteriaAPI.GetUserName("swapuser").Count);
                transaction.Rollback();
            }
        }

        [Test]
        public void CreateCriteriaTest()
        {
            using (ITransaction transaction = _session.BeginTransaction())
            {
                SaveOrders("a", "b", "c", "d", "e");
                Assert.AreEqual(5, _orderCriteriaAPI.CreateCriteria().Count);
                transaction.Rollback();
            }
        }

        [Test]
        public void CreateLimitCriteriaTest()
        {
            using (ITransaction transaction = _session.BeginTransaction())
            {
                SaveOrders("demo01", "xdemo", "demo02");
                // AreEquivalent ignores order, so only which names come back is checked: xdemo
                // must be left out.
                CollectionAssert.AreEquivalent(new[] { "demo01", "demo02" }, UserNames(_orderCriteriaAPI.CreateLimitCriteria()));
                transaction.Rollback();
            }
        }

        [Test]
        public void CreateOrderCriteriaTest()
        {
            using (ITransaction transaction = _session.BeginTransaction())
            {
                SaveOrders("demo01", "xdemo", "demo02");
                // Array AreEqual compares element by element, so the expected result is descending
                // by user name.
                Assert.AreEqual(new[] { "demo02", "demo01" }, UserNames(_orderCriteriaAPI.CreateOrderCriteria()));
                transaction.Rollback();
            }
        }

        [Test]
        public void QueryTest()
        {
            // A guest02 order of another date than now is no exact match.
            using (ITransaction transaction = _session.BeginTransaction())
            {
                SaveOrders("guest02");
                Assert.AreEqual(0, _orderCriteriaAPI.Query().Count);
                transaction.Rollback();
            }
        }

        [Test]
        public void SearchTest()
        {
            using (ITransaction transaction = _session.BeginTransaction())
            {
                SaveOrders("Demo_A", "demoXa");
                _session.Save(new Order(Date.AddDays(1), "demo_a") { Id = "20" });
                // The test expects a case-insensitive match where _ stands for any one character,
                // so demoXa matches.
                CollectionAssert.AreEquivalent(new[] { "Demo_A", "demoXa" }, UserNames(_orderCriteriaAPI.Search(new Order(Date, "%MO_a"))));
                // With & before the underscore, the test expects only a literal underscore to
                // match, leaving out demoXa.
                Assert.AreEqual(new[] { "Demo_A" }, UserNames(_orderCriteriaAPI.Search(new Order(Date, "%mo&_a"))));
                transaction.Rollback();
            }
        }
    }
}
