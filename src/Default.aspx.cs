/*
 * Page whose load only calls clsSecurity.resetSessions, on every request including postbacks.
 */
using System;

namespace BelsaTra {
    public partial class Default : System.Web.UI.Page {
        protected void Page_Load(object sender, EventArgs e) {
            Helper.clsSecurity.resetSessions();
        } 
            
    }
}
