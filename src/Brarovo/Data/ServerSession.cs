namespace Brarovo.Data
{
    /// <summary>
    /// The session with the server: the signed-in user. There is no sign-in: the first session is the server's
    /// current user.
    /// </summary>
    public class ServerSession
    {
        private static ServerSession currentSession;

        private readonly User user;

        public ServerSession(User user)
        {
            this.user = user;
        }

        public static ServerSession CurrentSession
        {
            get
            {
                // Fetched from the server on the first read, through a blocking call. A session
                // assigned through the setter is returned as it is.
                if (currentSession == null)
                {
                    currentSession = new ServerSession(ServiceClientFactory.EntitiesService.GetCurrentUser().CallSync());
                }
                return currentSession;
            }
            set { currentSession = value; }
        }

        public User GetCurrentUser()
        {
            return user;
        }
    }
}
