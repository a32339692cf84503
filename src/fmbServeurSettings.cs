/*
 * Declares two classes whose public methods all have empty bodies. Calling show, hide, menu,
 * notification, connect, getdata, update or delete has no effect and returns nothing.
 */
using System.Windows.Forms;
using Newtonsoft.Json.Linq;


namespace Omnilink
{
    class fmb_tray
    {
        public void show()
        {

        }

        public void hide()
        {

        }

        public void menu()
        {

        }

        public void notification()
        {
           
        }
    }

    class fmbSQL
    {
        public void connect()
        {
        }

        public void getdata()
        {

        }

        public void update(string id)
        {
            
        }
        
        public void delete()
        {
        }
    }


}
