/*
 * On a first, non-postback load, records a payment for the pid taken from the query string.
 * Page_Load looks up hid and odid, logs a row in pay_trouble_see, then inside a transaction sets
 * the status, fetches the fee and currency, and calls one of two stored procedures chosen by the
 * status parameter. A nonzero return deletes the logged row and commits; a zero return rolls back
 * and sends a notice through mail(); an exception rolls back if a transaction was started.
 * Session["pid"] and Session["hid"] carry the IDs from Page_Load to mail().
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using sucess_payment;
public class sucess_outdoor : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected ASP.header1_ascx Header1_1;
    protected LinkButton LinkButton1;
    protected ASP.footer_ascx Footer1;
    protected HtmlForm Form1;
    protected HyperLink HyperLink7;
    /// <summary>
    /// Guards Page_Load; the finally block sets it to 1 once the work has run.
    /// </summary>
    private int i_error;
    private string val = "";
    private string currency = "";
    private string brate="";
    private string sc = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack == false  && i_error == 0)
        {
            // If query value a is missing, Session["pid"].ToString() below throws, and the catch
            // block ends the work with nothing written.
            Session["pid"] = Request.QueryString["a"];
            string sConstr = common.connect();
            SqlConnection objConnection =new SqlConnection(sConstr);
            SqlCommand myCommand =null;
            SqlTransaction myTrans = null;
            try
            {
                //booking  transcation
                objConnection.Open();
                string selt = "select hid,odid from patientoutd where pid=@pid";
                myCommand = new SqlCommand(selt, objConnection);
                myCommand.Parameters.AddWithValue("@pid", Session["pid"].ToString());
                SqlDataAdapter ad = new SqlDataAdapter();
                DataSet ds = new DataSet();
                ad.SelectCommand = myCommand;
                ad.Fill(ds);
                // Only the first matching row is used; with no rows, Rows[0] throws before any
                // insert, and myTrans is still null, so the catch does nothing.
                int hid = Convert.ToInt32(ds.Tables[0].Rows[0]["hid"].ToString());
                string odid = ds.Tables[0].Rows[0]["odid"].ToString();
                Session["hid"] = hid;
                // This insert runs before the transaction begins, so a later rollback leaves the
                // row in place; only the success branch deletes it, matching on the same hid, pid
                // and short date string.
                string insbooktrasaction = "insert into pay_trouble_see values(@hid,@pid,@paydate)";
                myCommand = new SqlCommand(insbooktrasaction, objConnection);
                myCommand.Parameters.AddWithValue("@hid", hid);
                myCommand.Parameters.AddWithValue("@pid", Session["pid"].ToString());
                myCommand.Parameters.AddWithValue("@paydate", DateTime.Now.ToShortDateString());
                int ibook = myCommand.ExecuteNonQuery();
                // The rest of the work runs only when exactly one row was inserted.
                if (ibook == 1)
                {
                    string update = "update patientoutd set status=0 where pid=@pid and hid=@hid";
                    // The transaction covers the status update, the fee lookup, the stored
                    // procedure and the delete, so they commit or roll back together.
                    myTrans = objConnection.BeginTransaction();
                    myCommand = new SqlCommand(update, objConnection);
                    myCommand.Transaction = myTrans;
                    myCommand.Parameters.AddWithValue("@pid", Session["pid"].ToString());
                    myCommand.Parameters.AddWithValue("@hid", hid);
                    // If no row matches pid and hid, the transaction is rolled back and nothing is
                    // committed.
                    if (myCommand.ExecuteNonQuery() == 0)
                    {
                        myTrans.Rollback();
                    }
                    else
                    {
                        string fetch = "select d.docfees,a.currency from doctorfees d,administrator a where d.odid=@odid and a.hid=@hid and d.hid=a.hid";
                        myCommand = new SqlCommand(fetch, objConnection);
                        myCommand.Transaction = myTrans;
                        myCommand.Parameters.AddWithValue("@odid", odid);
                        myCommand.Parameters.AddWithValue("@hid", hid);
                        SqlDataAdapter adt = new SqlDataAdapter();
                        DataSet dst = new DataSet();
                        adt.SelectCommand =myCommand;
                        adt.Fill(dst);
                        // Fee and currency come from the first joined row and are kept in fields
                        // so mail() can include them.
                        brate = dst.Tables[0].Rows[0]["docfees"].ToString();
                        currency = dst.Tables[0].Rows[0]["currency"].ToString();

                        // A status of "1" selects the DIRECT procedure and any other value the
                        // main one; a missing status throws, and the catch rolls back.
                        if(Request.QueryString["status"].ToString()=="1")
                        {
                        myCommand = new SqlCommand("HOS_insert_into_DIRECT_account_paypal", objConnection);
                        }
                        else
                        {
                        myCommand = new SqlCommand("HOS_insert_into_main_account_paypal", objConnection);
                        }
                        myCommand.Transaction = myTrans;
                        myCommand.CommandType = CommandType.StoredProcedure;

                        //add single parameter
                        SqlParameter param = myCommand.Parameters.Add("@brate", SqlDbType.Float, 8);
                        param.Direction = ParameterDirection.Input;
                        param.Value = Convert.ToDouble(brate);

                        //add single parameter
                        param = myCommand.Parameters.Add("@hid", SqlDbType.Int, 4);
                        param.Direction = ParameterDirection.Input;
                        param.Value = hid;

                        //add single parameter
                        param = myCommand.Parameters.Add("@currency", SqlDbType.VarChar, 50);
                        param.Direction = ParameterDirection.Input;
                        param.Value = currency;

                        //add single parameter
                        param = myCommand.Parameters.Add("@result", SqlDbType.Int, 4);
                        // As a ReturnValue parameter it receives the procedure's RETURN code, not
                        // an argument.
                        param.Direction = ParameterDirection.ReturnValue;

                        myCommand.ExecuteNonQuery();//execute a command on a SQL server database.
                        string result = myCommand.Parameters["@result"].Value.ToString();
                        // A return of 0 undoes the status update and sends the notice; any other
                        // value, for example 1, deletes the logged row and commits.
                        if (result == "0")
                        {
                            myTrans.Rollback();
                            mail();
                        }
                        else
                        {
                            string delbooktrasaction = "delete from pay_trouble_see where hid=@hid and payment_cause=@pid and pay_date=@paydate";
                            myCommand = new SqlCommand(delbooktrasaction, objConnection);
                            myCommand.Transaction = myTrans;
                            myCommand.Parameters.AddWithValue("@hid", Session["hid"].ToString());
                            myCommand.Parameters.AddWithValue("@pid", Session["pid"].ToString());
                            myCommand.Parameters.AddWithValue("@paydate", DateTime.Now.ToShortDateString());
                            myCommand.ExecuteNonQuery();
                            myTrans.Commit();
                        }

                    }
                }//eo if(book=1)
            }
            catch (Exception)
            {
                if (myTrans != null)
                {
                    myTrans.Rollback();
                }

            }
            finally
            {
                // Closes the connection and sets i_error on every path, whether or not an
                // exception was raised.
                objConnection.Close();
                i_error = 1;
            }
        }
    }//eo void page load
    /// <summary>
    /// Builds and sends a plain-text notice with the hid, fee and currency; any failure, including
    /// a missing Session["hid"], is caught and ignored, so the page still renders.
    /// </summary>
    private void mail()
    {
        try
        {
            string sc = "A hospital bed is booked through net but it has not entered in the account table. Hospital ID:'" + Session["hid"].ToString() + "'    bill amount: '" + brate + "'      Currency:'" + currency + "'";
            System.Net.Mail.MailMessage mail1 = new System.Net.Mail.MailMessage("info@clinicportal.example", "hospitaladmin@clinicportal.example", "bill account problem", sc);
            // The parameterless SmtpClient takes its host and port from the application's mail
            // settings in configuration.
            System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient();
            client.Send(mail1);
        }
        catch (Exception)
        {
        }
    }// eo mail void

    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();
        // The empty InitializeComponent runs before the base OnInit raises the Init event.
        base.OnInit(e);
    }
    protected void InitializeComponent()
    {

    }
    #endregion
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // Response.Redirect ends the current response after sending the redirect.
        Response.Redirect("Admin_outbill.aspx");
    }
}//eo class
