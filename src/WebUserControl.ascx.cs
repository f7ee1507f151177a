using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class WebUserControl : System.Web.UI.UserControl
{

    ArrayList name;
    ArrayList comment;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    //Draws comment from name and comment into a label
    public void SubmitCommentButton_Click(object sender, EventArgs e)
    {
        // Either field being non-empty is enough to post, so a remark with a blank name or a name
        // with no remark is still accepted.
        if (NameBox.Text != "" || Comment.Text != "")
        {
            int buttonCount = 0;
            // Both lists are restored together so index i in one always matches index i in the
            // other; if either is missing, both start over.
            if (ViewState["NameList"] != null && ViewState["CommentList"] != null)
            {
                name = (ArrayList)ViewState["NameList"];
                comment = (ArrayList)ViewState["CommentList"];
            }
            else
            {
                name = new ArrayList();
                comment = new ArrayList();
            }
            if (ViewState["ButtonCount"] != null)
                buttonCount = (int)ViewState["ButtonCount"];
            name.Add(getName());
            comment.Add(getComment());
            // The count tracks entries added, so it stays equal to the length of each list and
            // bounds the loop below.
            buttonCount++;
            ViewState["ButtonCount"] = buttonCount;
            ViewState["NameList"] = name;
            ViewState["CommentList"] = comment;
            // Labels are dynamic and not recreated on postback, so every stored remark is rebuilt
            // here each time a new one is posted.
            for (int i = 0; i < buttonCount; i++)
            {
                CreateLabel(i);
            }
        }
    }

    //Takes i'th comment from arrayLists name and comment adds them to a label
    public void CreateLabel(int i)
    {
        Label newLabel = new Label();
        // Both parts are HTML-encoded because the label renders raw markup; only the line break
        // between them is literal.
        newLabel.Text = HttpUtility.HtmlEncode(Convert.ToString(name[i])) + ":<br />" + HttpUtility.HtmlEncode(Convert.ToString(comment[i]));
        newLabel.ID = "Comment" + i;
        PlaceHolderArea.Controls.Add(newLabel);
    }

    //Returns text from NameBox
    public String getName()
    {
        return NameBox.Text;
    }

    //Returns text from comment
    public String getComment()
    {
        return Comment.Text;
    }
    
    //Sets text of NameBox to s
    public void setName(String s)
    {
        NameBox.Text = s;
    }
    
    //Sets text of Comment to s
    public void setComment(String s)
    {
        Comment.Text = s;
    }
}
