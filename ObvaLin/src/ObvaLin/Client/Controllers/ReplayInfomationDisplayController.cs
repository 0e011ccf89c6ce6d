/*
 * Watches the selected-replay list. When exactly one replay is selected, it parses that replay on
 * a background thread and publishes the replay and its human, non-observer players. For any other
 * count it publishes no replay and no players at once. A shared counter numbers each single
 * selection, and a parse thread drops its result once a newer selection has taken a higher number.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ObvaLin.Components.Models;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client.Controllers
{
    [Controller]
    internal class ReplayInfomationDisplayController : IObvaLinController
    {

        /// <summary>
        /// Holds the number of the latest single-replay selection; each parse thread compares its
        /// own number against this value.
        /// </summary>
        int currentTaskNo = 0;

        #region IObvaLinController Members

        public void Init()
        {
            // Nothing in this controller reacts to selection changes until Init has subscribed
            // this handler.
            PostOffice.SelectedReplayInfosChanged += new SimpleEventHandler<List<ReplayInfo>>(PostOffice_SelectedReplayInfosChanged);
        }

        #endregion

        void PostOffice_SelectedReplayInfosChanged(object sender, SimpleEventArgs<List<ReplayInfo>> e)
        {
            List<ReplayInfo> infos = e.Value;
            int count = infos.Count;
            if (count == 1)
            {
                // The number is taken here, not when the thread runs, so the latest selection
                // wins even when an earlier selection's thread starts later.
                int taskNo = Interlocked.Increment(ref currentTaskNo);
                ThreadStart st = delegate()
                {
                    ParseAndSetCurrentReplay(infos[0], taskNo);
                };
                Thread t = new Thread(st);
                t.IsBackground = true;
                t.Name = "ParseReplay";
                t.Start();
            }
            else
            {
                // With zero or several replays selected, both notifications are sent on the
                // caller's thread and no parse thread is started.
                PostOffice.NotifySelectedReplayChanged(null);
                PostOffice.NotifySelectedPlayersChanged(new List<Player>());
            }
        }

        void ParseAndSetCurrentReplay(ReplayInfo info, int taskNO)
        {
            try
            {
                // The number is checked both before and after the parse, because parsing can take
                // long and a newer selection may arrive meanwhile.
                if (taskNO != currentTaskNo) return;
                Replay r = info.GetReplay();
                if (taskNO != currentTaskNo) return;
                PostOffice.NotifySelectedReplayChanged(r);

                List<Player> players = new List<Player>();
                if (r != null)
                {
                    foreach (Player p in r.Players)
                    {
                        // Computer players and observers are left out, so the players list holds
                        // only humans who play.
                        if (!p.IsComputer && !p.IsObserver)
                        {
                            players.Add(p);
                        }
                    }
                }
                PostOffice.NotifySelectedPlayersChanged(players);
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
                // A failed parse clears the selection only if it is still the latest one, so an
                // old failure cannot wipe a newer replay that is already shown.
                if (taskNO != currentTaskNo) return;
                PostOffice.NotifySelectedReplayChanged(null);
                PostOffice.NotifySelectedPlayersChanged(new List<Player>());
            }
        }
        #region IObvaLinController Members

        public string Name
        {
            get { return "录像信息显示组件"; }
        }

        #endregion
    }
}
