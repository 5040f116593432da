/*
 * Runs OrderDAL's queries against the database through an NHibernate session and checks results
 * against expected stored data: one order with id 01 belonging to testuser01. One SessionManager
 * is built for the whole fixture, while Setup gives each test a fresh session and an OrderDAL
 * bound to it, so a test's own saves are visible to its queries. Tests that need extra rows save
 * them inside a transaction and roll it back, leaving the stored data as the other tests expect.
 */
using System;
using DataModel.Entity;
using NUnit.Framework;
using DAL;
using System.Collections.Generic;
using NHibernate;

namespace DALTest
{
    [TestFixture]
    public class OrderFixture
    {
        ISession _session;
        /// <summary>
        /// Created once in TestFixtureSetup and reused to open every test's session.
        /// </summary>
        SessionManager _sessionManager;
        OrderDAL _orderDAL;

        [TestFixtureSetUp]
        public void TestFixtureSetup()
        {
            _sessionManager = new SessionManager();
        }

        [SetUp]
        public void Setup()
        {
            _session = _sessionManager.GetSession();
            // The DAL must share this session, or rows saved in a test's transaction would not be
            // seen by its queries.
            _orderDAL = new OrderDAL(_session);

        }

        [Test]
        public void GetOrderListTest()
        {
            IList<Order> order = _orderDAL.GetOrderList();
            Assert.AreEqual(1, order.Count);
        }

        [Test]
        public void GetUserNameTest()
        {
            IList<string> order = _orderDAL.GetUserName();
            Assert.AreEqual("testuser01", order[0]);
        }

        [Test]
        public void ConditionSearchTest()
        {
            // The stored data has no demo01 order, so the test saves one and rolls it back.
            using (ITransaction transaction = _session.BeginTransaction())
            {
                _session.Save(new Order(new DateTime(2026, 8, 2), "demo01") { Id = "02" });
                IList<Order> order = _orderDAL.ConditionSearch();
                Assert.AreEqual(1, order.Count);
                transaction.Rollback();
            }
        }

        [Test]
        public void SearchOrderByASCTest()
        {
            IList<Order> order = _orderDAL.SearchOrderByASC();
            Assert.AreEqual(1, order.Count);
        }

        [Test]
        public void SearchOrderByDESCTest()
        {
            IList<Order> order = _orderDAL.SearchOrderByDESC();
            Assert.AreEqual(1, order.Count);
        }

        [Test]
        public void SearchGroupByTest()
        {
            IList<object> lists = _orderDAL.SearchGroupBy();
            Assert.AreEqual(1, lists.Count);
        }

        [Test]
        public void MAXTest() 
        {
            IList<object> lists = _orderDAL.MAX();
            Assert.AreEqual(1, lists.Count);
        }

        [Test]
        public void GetOrderTest()
        {
            Assert.AreEqual("testuser01", _orderDAL.GetOrder("01").USERNAME);
            // An id with no matching row is expected to yield null rather than throw.
            Assert.IsNull(_orderDAL.GetOrder("99"));
        }

        [Test]
        public void GetOrdersTest()
        {
            IList<object> rows = _orderDAL.GetOrders();
            Assert.AreEqual(1, rows.Count);
            // Each returned row is an object array, with the id at index 0 and the username at
            // index 1.
            object[] row = (object[])rows[0];
            Assert.AreEqual("01", row[0]);
            Assert.AreEqual("testuser01", row[1]);
        }

        [Test]
        public void SearchTest()
        {
            IList<object> rows = _orderDAL.Search();
            // NUnit compares arrays element by element, so this checks the first row's id and
            // username.
            Assert.AreEqual(new object[] { "01", "testuser01" }, rows[0]);
        }

        [Test]
        public void CountDatasTest()
        {
            using (ITransaction transaction = _session.BeginTransaction())
            {
                _session.Save(new Order(new DateTime(2026, 8, 2), "testuser02") { Id = "02" });
                // Raw SQL does not flush the session by itself.
                _session.Flush();
                // Expects 2: the stored order 01 plus the flushed testuser02 row.
                Assert.AreEqual(2, _orderDAL.CountDatas());
                // Rolling back removes the flushed row, so later tests still see only one order.
                transaction.Rollback();
            }
        }
    }
}
