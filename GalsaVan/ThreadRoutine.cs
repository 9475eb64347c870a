/*
 * Runs solver work on a separate thread on command. DoWork waits for ewhStart, then runs
 * PerformChoosing for command 1 or AirCuttingQ for command 2, stores the result and signals
 * ewhStop. Any other command ends the loop and still signals ewhStop. Set solver and m_Command
 * before signalling ewhStart, and read result only after ewhStop is signalled.
 */
using System.Threading;
using TalveNex;

namespace GalsaVan
{
    class ThreadRoutine
    {
        #region Fields
        public int m_Command = -1;

        public EventWaitHandle ewhStart = new EventWaitHandle(false, EventResetMode.AutoReset);
        public EventWaitHandle ewhStop = new EventWaitHandle(false, EventResetMode.AutoReset);

        #endregion

        #region Public members
        private TalveNex.Solver_Base m_solver = null;
        public TalveNex.Solver_Base solver
        {
            get {return m_solver;}
            set{m_solver = value;}
        }
        bool m_result = false;
        public bool result
        {
            get{ return m_result;}
        }
        #endregion

        public void DoWork()
        {
            while(true)
            {
                ewhStart.WaitOne();
                if(m_Command == 1)
                    m_result = m_solver.PerformChoosing();
                else if(m_Command == 2)
                    m_result = m_solver.AirCuttingQ(m_solver.HotExchangerList);
                else
                    break;
                ewhStop.Set();
            }
            ewhStop.Set();
        }
    }
}
