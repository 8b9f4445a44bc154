/*
 * Posts a comment on a view and a response to it through DevCommentService, then checks how they
 * are grouped. The view lists only the top comment, with the response under Responses. The
 * response's Parent points back to the comment, and the user's list holds both. The edit is sent
 * with Responses cleared. Deleting the parent is expected to take the response with it, since both
 * the per-view and the per-user lists end empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J67: developer comments on views, with their responses (DevCommentService).</summary>
    public class J67_DevCommentsTests
    {
        // a new service object per call, as the host makes one per call
        private static DevCommentService service => new DevCommentService();
        private readonly Authentication auth = TestSession.SignIn();

        [Fact]
        public void CommentsAndResponsesAreKeptPerViewAndRemovedTogether()
        {
            var comment = new DevComment { UserID = 1, DateTime = DateTime.Now, ViewURL = "/J67/View", Comment = "Label is cut off" };
            WCFValidationResult inserted = service.InsertComment(comment, auth);
            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
            // ObjectID is converted with Convert.ToInt32 both for the parent link and for the
            // reads.
            int commentID = Convert.ToInt32(inserted.ObjectID);
            WCFValidationResult response = service.InsertComment(new DevComment { UserID = 1, ParentCommentID = commentID,
                DateTime = DateTime.Now.AddMinutes(1), ViewURL = "/J67/View", Comment = "Fixed" }, auth);
            Assert.True(response.Success, string.Join("; ", response.ValidationMessages));

            DevComment onView = service.GetCommentsForView("/J67/View", auth).Single();
            Assert.Equal("Label is cut off", onView.Comment);
            // The comment comes back with user 1's last name filled in.
            Assert.Equal("Administrator", onView.Lastname);
            Assert.Equal("Fixed", onView.Responses.Single().Comment);
            Assert.Equal(commentID, service.SelectComment(Convert.ToInt32(response.ObjectID), auth).Parent.CommentID);
            Assert.Equal(2, service.GetCommentsForUser(1, auth).Count(c => c.ViewURL == "/J67/View"));

            onView.Comment = "Label is cut off in French";
            onView.Responses = null;
            Assert.True(service.UpdateComment(onView, auth).Success);
            Assert.Equal("Label is cut off in French", service.SelectComment(commentID, auth).Comment);

            Assert.True(service.DeleteComment(commentID, auth).Success);
            Assert.Empty(service.GetCommentsForView("/J67/View", auth));
            Assert.Empty(service.GetCommentsForUser(1, auth).Where(c => c.ViewURL == "/J67/View"));
        }
    }
}
