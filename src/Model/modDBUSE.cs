/*
 * Fills four public fields with the server, database name, user and password of one of three
 * database entries, read through the clsSecurity getters when the object is constructed.
 */
using BelsaTra.Helper;

namespace BelsaTra.Model
{
    public class modDBUSE
    {
        public string DBServer;
        public string DBName;
        public string DBUser;
        public string DBPassword;

        public modDBUSE(int pnDBNo)
        {
            // Only 1 and 2 are matched. Any other number, including 0 or a negative, selects the
            // third entry.
            if (pnDBNo == 1)
            {
                DBServer = clsSecurity.getDB01SERVER();
                DBName = clsSecurity.getDB01NAME();
                DBUser = clsSecurity.getDB01USERID();
                DBPassword = clsSecurity.getDB01PASSWORD();
            }
            else if (pnDBNo == 2)
            {
                DBServer = clsSecurity.getDB02SERVER();
                DBName = clsSecurity.getDB02NAME();
                DBUser = clsSecurity.getDB02USERID();
                DBPassword = clsSecurity.getDB02PASSWORD();
            }
            else
            {
                DBServer = clsSecurity.getDB03SERVER();
                DBName = clsSecurity.getDB03NAME();
                DBUser = clsSecurity.getDB03USERID();
                DBPassword = clsSecurity.getDB03PASSWORD();
            }
        }
    }
}
