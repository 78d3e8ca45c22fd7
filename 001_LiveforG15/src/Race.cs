/*
 * Keeps the cars on track in a list ordered by race progress, so a list index is the player's race
 * position and index 0 is the leader. Players are added from RaceTrackPlayer events and removed on
 * leave events. Lap and node values are updated from node-lap events, and the list is re-sorted
 * after each of these changes. Lookups scan the list in order and return null or -1 when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiveForSpeed.InSim.Events;

namespace Live_for_G15
{
    /// <summary>
    /// Pairs the join event data with the latest lap and node, and orders players so that the one
    /// furthest ahead sorts first.
    /// </summary>
    public class TrackPlayer : IComparable<TrackPlayer>
    {
        public RaceTrackPlayer info;

        /// <summary>
        /// Lap and node both start at 0 until the first node-lap update arrives.
        /// </summary>
        public int lap;
        public int node;
        internal TrackPlayer(RaceTrackPlayer rtp)
        {
            info = rtp;
            lap = 0;
            node = 0;
        }

        public int CompareTo(TrackPlayer other)
        {

            // Lap decides first and node breaks a tie, and the sign is flipped so larger values
            // sort earlier; for example, lap 3 node 40 sorts ahead of lap 3 node 5.
            if (lap == other.lap)
            {
                return node.CompareTo(other.node) * -1;
            }
            else return lap.CompareTo(other.lap) * -1;

        }
    }

    class Race
    {

        List<TrackPlayer> player;
        int maxplayer = 20;
        public Race()
        {
            player = new List<TrackPlayer>();
        }




        /// <summary>
        /// A new player has lap 0 and node 0, so the sort places them behind anyone who already has
        /// progress.
        /// </summary>
        public void addPlayer(RaceTrackPlayer p)
        {
            player.Add(new TrackPlayer(p));
            player.Sort();
        }

        public void removePlayer(RaceTrackPlayerLeave p)
        {
            // If no entry has this PlayerId, the lookup gives null, Remove finds nothing and the
            // list stays unchanged.
            player.Remove(getPlayerByUniqueId(p.PlayerId));
            player.Sort();
        }

        public void clear()
        {
            player = new List<TrackPlayer>();
        }

        public void addNodes(RaceTrackNodeLap e)
        {
            TrackPlayer p;
            foreach (NodeLapInfo nli in e.LapInfo)
            {
                p = getPlayerByUniqueId(nli.PlayerId);
                // Entries for ids that are not in the list are skipped.
                if (! (p == null))
                {
                    p.lap = nli.Lap;
                    // Counts nodes from the finish line, so the finish node becomes 0; for
                    // example, with 100 nodes and the finish at 30, node 10 becomes
                    // (10+100-30)%100 = 80.
                    p.node = (nli.Node + e.NumberOfNodes - e.FinishLine) % e.NumberOfNodes;
                }
            }
            // Sorting once after all entries are updated keeps positions consistent for the whole
            // batch.
            player.Sort();
        }
        public TrackPlayer getPlayerByUsername(string name)
        {
            foreach (TrackPlayer tp in player)
            {
                if (tp.info.Username.Equals(name))
                {
                    return tp;
                }
            }
            return null;
        }

        public TrackPlayer getPlayerByPlayername(string name)
        {
            foreach (TrackPlayer tp in player)
            {
                if (tp.info.Playername.Equals(name))
                {
                    return tp;
                }
            }
            return null;
        }

        public TrackPlayer getPlayerByUniqueId(int id)
        {
            foreach (TrackPlayer tp in player)
            {
                if (tp.info.PlayerId == id)
                {
                    return tp;
                }
            }
            return null;
        }

        public TrackPlayer getPlayerByPlayernumber(int id)
        {
            foreach (TrackPlayer tp in player)
            {
                if (tp.info.PlayerNumber == id)
                {
                    return tp;
                }
            }
            return null;
        }

        /// <summary>
        /// Out-of-range positions give null rather than an exception.
        /// </summary>
        public TrackPlayer getPlayerAtPosition(int pos)
        {
            if (pos < 0 || pos >= player.Count)
            {
                return null;
            }
            return player[pos];
        }



        public int getPositionByUsername(string name)
        {
            foreach (TrackPlayer tp in player)
            {
                if (tp.info.Username.Equals(name))
                {
                    // Returns the index of the first matching entry, found by a second scan with
                    // IndexOf.
                    return player.IndexOf(tp);
                }
            }
            return -1;
        }

        public int getPositionByPlayername(string name)
        {
            foreach (TrackPlayer tp in player)
            {
                if (tp.info.Playername.Equals(name))
                {
                    return player.IndexOf(tp);
                }
            }
            return -1;
        }

        public int getPositionByUniqueId(int id)
        {
            foreach (TrackPlayer tp in player)
            {
                if (tp.info.PlayerId == id)
                {
                    return player.IndexOf(tp);
                }
            }
            return -1;
        }

        public int getPositionByPlayernumber(int id)
        {
            foreach (TrackPlayer tp in player)
            {
                if (tp.info.PlayerNumber == id)
                {
                    return player.IndexOf(tp);
                }
            }
            return -1;
        }

        public int getpositionByTrackPlayer(TrackPlayer p)
        {
            return player.IndexOf(p);
        }


        public override string ToString()
        {
            string output = "Race: ";
            foreach (TrackPlayer p in player)
            {
                if (p == null) return output;
                // Removes each caret and the character after it from the name, then appends
                // name(lap/node).
                output += System.Text.RegularExpressions.Regex.Replace(p.info.Playername, @"\^.", "") + "(" + p.lap + "/" + p.node + "), ";
            }
            return output;
        }

    }
}
