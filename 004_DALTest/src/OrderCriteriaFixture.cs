using System.Collections.Generic;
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
        ISession _session;
        SessionManager _sessionManager;
        OrderCriteriaAPI _orderCriteriaAPI;

        [TestFixtureSetUp]
        public void Test()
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
        
    }
}
