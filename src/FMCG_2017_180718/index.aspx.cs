/*
 * Handles a contact form. When the button is clicked, the three text boxes are HTML-encoded into
 * placeholders of an HTML template file, and the result is mailed from the configured account to
 * the configured recipient over authenticated SMTP. Page_Load does nothing, so all work happens in
 * the click handler.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Net.Mail;
using System.Net;
namespace FMCG2017
{
    public class Index : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected TextBox txt_name;
        protected TextBox txt_email;
        protected TextBox txt_msg;
        protected Button btnSubmit;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the template anew on every call, so edits to the file apply to the next
        /// submission. If the PassWord setting is absent, the message is built but not sent and no
        /// error is raised.
        /// </summary>
        private void sendmail_reg_admin()
        {
           string name = txt_name.Text;
           string email = txt_email.Text;
           string msg = txt_msg.Text;


            StreamReader objSR_reg = new StreamReader(Server.MapPath("~/Assets/mail_template/sendmail.html"));
            string newstring_reg = objSR_reg.ReadToEnd();
            // Encoding keeps visitor input as text inside the HTML body, and Replace swaps every
            // occurrence of each placeholder.
            newstring_reg = newstring_reg.Replace("$$name$$", HttpUtility.HtmlEncode(name));
            newstring_reg = newstring_reg.Replace("$$email$$", HttpUtility.HtmlEncode(email));
            newstring_reg = newstring_reg.Replace("$$message$$", HttpUtility.HtmlEncode(msg));
         
            string to = ConfigurationManager.AppSettings["To"];
            string username_mail = ConfigurationManager.AppSettings["UserName"];
            string password_mail = ConfigurationManager.AppSettings["PassWord"];
            string smtp_mail = ConfigurationManager.AppSettings["smtp"];

            // The sender address is the same UserName value used as the SMTP login.
            using (MailMessage mmsg = new MailMessage(username_mail, to))
            {
                mmsg.Subject = "Congratulation";
                mmsg.Body = newstring_reg;
                mmsg.IsBodyHtml = true;
                SmtpClient smtp = new SmtpClient();
                if (username_mail != null && password_mail != null)
                {
                    smtp.EnableSsl = true;
                    NetworkCredential NetworkCred = new NetworkCredential();
                    NetworkCred.UserName = username_mail;
                    NetworkCred.Password = password_mail;

                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = NetworkCred;
                    // Port 587 with EnableSsl set upgrades the connection to TLS, to the host
                    // named in the smtp setting.
                    smtp.Port = 587;
                    smtp.Host = smtp_mail;
                    smtp.Send(mmsg);
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            sendmail_reg_admin();
        }
    }
}
