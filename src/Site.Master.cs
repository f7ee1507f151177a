/*
 * Sets the page stylesheet and the matching SkinMenu item from the session value "Style" during
 * Init, shows a greeting built from the nameCookie value on Load, and, when SkinMenu changes,
 * saves the choice to the session and re-runs the current path so that Init applies it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class SiteMaster : System.Web.UI.MasterPage
{
    //Sets the stylesheet to the style stored in the session
    protected void Page_Init(object sender, EventArgs e)
    {
        if (Session["Style"] != null)
        {
            HtmlLink currentStyleSheet = FindControl("CurrentStyleSheet") as HtmlLink;
            // A value other than the three names leaves the default stylesheet and menu selection
            // unchanged.
            if (Session["Style"].ToString() == "Original")
            {
                currentStyleSheet.Href = "~/App_Themes/Original/Site.css";
                SkinMenu.Items.FindByText("Original").Selected = true;
            }
            else if (Session["Style"].ToString() == "Professional")
            {
                currentStyleSheet.Href = "~/App_Themes/Professional/Professional.css";
                SkinMenu.Items.FindByText("Professional").Selected = true;
            }
            else if (Session["Style"].ToString() == "Colorful")
            {
                currentStyleSheet.Href = "~/App_Themes/Colorful/Colorful.css";
                SkinMenu.Items.FindByText("Colorful").Selected = true;
            }
        }
    }
    //Loads greetingLabel
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.Cookies["nameCookie"] != null)
        {
            // The cookie value comes from the client, so it is HTML-encoded and any markup in it
            // shows as plain text.
            greetingLabel.Text = "Welcome, " + HttpUtility.HtmlEncode(Request.Cookies["nameCookie"].Value);
        }
    }

    //Function for SkinMenu that changes style based on user choice
    protected void SkinMenu_SelectedIndexChanged(object sender, EventArgs e)
    {
        // This stores the ListItem itself, and its ToString gives the item text that Page_Init
        // compares.
        Session["Style"] = SkinMenu.SelectedItem;
        // Init has already run for this request, so the page is executed again to pick up the new
        // style.
        Server.Transfer(Request.Path);
    }

    //Returns greetingLabel
    public Label getGreetingLabel()
    {
        return greetingLabel;
    }
}
