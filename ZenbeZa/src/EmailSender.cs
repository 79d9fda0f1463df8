/*
 * Sends one email over SMTP and returns a bool instead of throwing. Both overloads build an
 * SmtpClient for the given server and port and a MailMessage, set credentials only when a user id
 * or password is given, send synchronously, and log any exception through Logging before returning
 * false. The second overload also adds one optional CC and one optional BCC address, each skipped
 * when it is blank after trimming.
 */
using System;
using System.Net;
using System.Net.Mail;


namespace ZenbeZa
{
    class EmailSender
    {
        public static bool sendEmail(string server, string userid, string password, int port, string from, string to, string subject, string body, bool isHtml)
        {
            try
            {
                
                using (SmtpClient mailClient = new SmtpClient(server, port))
                using (MailMessage mailMessage = new MailMessage())
                {
                    // When both the user id and the password are empty strings, no credentials are
                    // set on the client.
                    if (userid != "" || password !="")
                        mailClient.Credentials = new NetworkCredential(userid, password);
                    mailMessage.From = new MailAddress(from);
                    // To.Add takes a string that may hold several addresses separated by commas.
                    mailMessage.To.Add(to);

                    mailMessage.Subject = subject;
                    mailMessage.IsBodyHtml = isHtml;
                    mailMessage.Body = body;
                    mailClient.Send(mailMessage);
                    // Returning inside the using blocks still disposes the client and the message
                    // before the caller gets true.
                    return true;
                }

            }
            catch (Exception e)
            {
                // Any failure, such as a malformed address or an SMTP error, is logged here and
                // swallowed, so callers only ever see false.
                Logging.writeLog(Logging.LOG_APPLICATION, "Unable to send Email" + e.ToString(), Logging.ERROR);
                
            }
            return false;

        }

        public static bool sendEmail(string server, string userid, string password, int port, string from, string to,string cc,string bcc, string subject, string body, bool isHtml)
        {
            try
            {

                using (SmtpClient mailClient = new SmtpClient(server, port))
                using (MailMessage mailMessage = new MailMessage())
                {
                    if (userid != "" || password != "")
                        mailClient.Credentials = new NetworkCredential(userid, password);
                    mailMessage.From = new MailAddress(from);
                    mailMessage.To.Add(to);
                    // Unlike the To address, cc and bcc each go through new MailAddress, so each
                    // must hold a single address. Calling Trim on null throws, which ends up in
                    // the catch and returns false.
                    if (cc.Trim() != "")
                    mailMessage.CC.Add(new MailAddress(cc));
                    if (bcc.Trim() != "")
                    mailMessage.Bcc.Add(new MailAddress(bcc));

                    mailMessage.Subject = subject;
                    mailMessage.IsBodyHtml = isHtml;
                    mailMessage.Body = body;
                    mailClient.Send(mailMessage);
                    return true;
                }

            }
            catch (Exception e)
            {
                Logging.writeLog(Logging.LOG_APPLICATION, "Unable to send Email" + e.ToString(), Logging.ERROR);
                
            }
            return false;

        }

    }
}
