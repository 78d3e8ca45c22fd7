/*
 * Plain record holding a player's ids and names, with no behavior.
 */
namespace Live_for_G15
{
    class Player
    {
        public int uniqueid;
        public int playerid;
        public string playername;
        public string lfsworldname;

    }
}
