// Stand-in for the Messenger client's automation object, which cannot run here. The status
// belongs to the one messenger of the process; it starts Online, and each change prints one line
// and raises OnMyStatusChange on the thread that created the object.
using System;
using System.Threading;

namespace MessengerAPI
{
    public enum MISTATUS
    {
        MISTATUS_UNKNOWN = 0,
        MISTATUS_OFFLINE = 1,
        MISTATUS_ONLINE = 2,
        MISTATUS_INVISIBLE = 6,
        MISTATUS_BUSY = 10,
        MISTATUS_BE_RIGHT_BACK = 14,
        MISTATUS_IDLE = 18,
        MISTATUS_AWAY = 34,
        MISTATUS_ON_THE_PHONE = 50,
        MISTATUS_OUT_TO_LUNCH = 66,
        MISTATUS_LOCAL_FINDING_SERVER = 256,
        MISTATUS_LOCAL_CONNECTING_TO_SERVER = 512,
        MISTATUS_LOCAL_SYNCHRONIZING_WITH_SERVER = 768,
        MISTATUS_LOCAL_DISCONNECTING_FROM_SERVER = 1024
    }

    public delegate void MessengerStatusChangeHandler(int hr, MISTATUS status);

    public class Messenger
    {
        private static MISTATUS _status = MISTATUS.MISTATUS_ONLINE;
        private readonly SynchronizationContext _context = SynchronizationContext.Current ?? new SynchronizationContext();

        public event MessengerStatusChangeHandler OnMyStatusChange;

        public MISTATUS MyStatus
        {
            get { return _status; }
            set
            {
                _status = value;
                Console.WriteLine("Messenger stand-in: " + value);
                _context.Post(state =>
                {
                    if (OnMyStatusChange != null) OnMyStatusChange(0, value);
                }, null);
            }
        }
    }
}
