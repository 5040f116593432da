/*
 * Checks that string properties on Order, Customer, Product and SecurityAudit enforce maximum
 * lengths. Each property is driven through CheckLimit with a setter and getter lambda and its
 * expected limit.
 */
using System;
using DataModel.Entity;
using MyNamespace.Data;
using NUnit.Framework;

namespace DALTest
{
    [TestFixture]
    public class EntityFixture
    {
        /// <summary>
        /// A value at the limit is taken; one over it throws and leaves the old value.
        /// </summary>
        static void CheckLimit(Action<string> set, Func<string> get, int limit)
        {
            // The over-limit value uses a different character, so the final comparison can tell
            // whether the rejected value replaced the stored one.
            string atLimit = new string('a', limit);
            set(atLimit);
            Assert.Throws<ArgumentOutOfRangeException>(() => set(new string('b', limit + 1)));
            Assert.AreEqual(atLimit, get());
        }

        [Test]
        public void LengthRulesTest()
        {
            // Each CheckLimit call leaves the property holding the at-limit string and does not
            // depend on earlier calls.
            var order = new Order();
            CheckLimit(v => order.Id = v, () => order.Id, 50);
            CheckLimit(v => order.USERNAME = v, () => order.USERNAME, 50);

            var customer = new Customer();
            CheckLimit(v => customer.UserName = v, () => customer.UserName, 50);
            // With limit 1, "a" must be accepted, "bb" must throw, and the getter must still
            // return "a".
            CheckLimit(v => customer.Sex = v, () => customer.Sex, 1);
            CheckLimit(v => customer.Phone = v, () => customer.Phone, 13);

            var product = new Product();
            CheckLimit(v => product.Id = v, () => product.Id, 50);
            CheckLimit(v => product.SRARRING = v, () => product.SRARRING, 128);
            CheckLimit(v => product.POSTER = v, () => product.POSTER, 256);
            CheckLimit(v => product.CATEGORY = v, () => product.CATEGORY, 50);

            var audit = new SecurityAudit();
            CheckLimit(v => audit.Id = v, () => audit.Id, 10);
            CheckLimit(v => audit.CATEGORY = v, () => audit.CATEGORY, 50);
            CheckLimit(v => audit.IPADDRESS = v, () => audit.IPADDRESS, 50);
        }
    }
}
