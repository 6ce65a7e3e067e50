/*
 * Looks up the tooltip text for a named control through the spGetTooltipData stored procedure and
 * writes the result as JSON straight into the HTTP response. The connection string is read from
 * configuration under the name DBCS. Each row that the reader returns fills the same Tooltip
 * object, and that object's serialized form is the whole reply.
 */
using System.Data;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Data.SqlClient;
using System.Configuration;

namespace Asp.netTooltipUsingJqueryUI
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class TooltipDataService : System.Web.Services.WebService
    {
        [WebMethod]
        public void GetTooltipData(string controlName)
        {
            string myConnection = ConfigurationManager.ConnectionStrings["DBCS"].ConnectionString;
            Tooltip tooltip = new Tooltip();

            using (SqlConnection conn = new SqlConnection(myConnection))
            {
                conn.Open();

                SqlCommand cmd = new SqlCommand("spGetTooltipData", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@controlName", controlName);
                SqlDataReader dr = cmd.ExecuteReader();
                // If several rows match, each one overwrites the last, so the final row wins. If
                // no row matches, both fields stay null.
                while(dr.Read())
                {
                    tooltip.controlName = dr["controlName"].ToString();
                    tooltip.tooltipData = dr["tooltipData"].ToString();
                }
                JavaScriptSerializer ser = new JavaScriptSerializer();
                // The method returns void, so this written JSON is the only output the caller
                // receives.
                Context.Response.Write(ser.Serialize(tooltip));
            }
        }
    }
}
