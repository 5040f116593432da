/*
 * Builds one session factory from the NHibernate configuration when constructed, and opens a new,
 * separate session from it on each GetSession call; callers own those sessions and close them.
 */
using NHibernate;
using NHibernate.Cfg;

namespace DAL
{
    public class SessionManager
    {
        private readonly ISessionFactory _sessionFactory;
        public SessionManager()
        {
            _sessionFactory = GetSessionFactory();
        }
        private ISessionFactory GetSessionFactory()
        {
            return new Configuration().Configure().BuildSessionFactory();
        }
        public ISession GetSession()
        {
            return _sessionFactory.OpenSession();
        }
    }
}
