/*
 * Runs each messageBLL operation against the database and checks the outcome through the BLL's own
 * reads. xUnit builds a new instance per test, so each test gets its own username. Each test then
 * filters by that username or by the ids Post returns, which keeps other tests' rows out of its
 * assertions.
 */
using System;
using System.Linq;
using BLL;
using Model;
using Xunit;

// One class: the tests share one SQLite file, which takes one writer at a time.
public class messageBLLTests
{
    messageBLL bll = new messageBLL();
    string username = Guid.NewGuid().ToString();

    /// <summary>
    /// The date is fixed and only the hour varies, so the order of posted messages is known.
    /// </summary>
    message Post(int isshow, int hour)
    {
        message ms = new message { title = "t", username = username, email = "a@b.c", ip = "::1", content = "c", addtime = new DateTime(2026, 1, 1, hour, 0, 0), isshow = isshow };
        bll.Add(ms);
        return ms;
    }

    [Fact]
    public void Add_stores_every_field()
    {
        message ms = Post(1, 9);
        message stored = bll.GetAll("username = '" + username + "'", null).Cast<message>().Single();
        // Post never sets the reply fields, so they should read back as null and the default
        // DateTime.
        Assert.Equal(new object[] { ms.id, "t", "a@b.c", "::1", "c", ms.addtime, null, default(DateTime), 1 },
            new object[] { stored.id, stored.title, stored.email, stored.ip, stored.content, stored.addtime, stored.recontent, stored.retime, stored.isshow });
    }

    [Fact]
    public void GetById_reads_one_message_or_null()
    {
        message ms = Post(1, 9);
        Assert.Equal(username, bll.GetById(ms.id).username);
        Assert.Null(bll.GetById(Guid.NewGuid().ToString()));
    }

    [Fact]
    public void Update_saves_a_reply()
    {
        message ms = bll.GetById(Post(1, 9).id);
        ms.recontent = "thanks";
        ms.retime = new DateTime(2026, 1, 2);
        ms.isshow = 0;
        bll.Update(ms);
        message stored = bll.GetById(ms.id);
        Assert.Equal(("thanks", ms.retime, 0, "c"), (stored.recontent, stored.retime, stored.isshow, stored.content));
    }

    [Fact]
    public void Delete_removes_the_message()
    {
        message ms = Post(1, 9);
        message other = Post(1, 10);
        bll.Delete(ms.id);
        Assert.Null(bll.GetById(ms.id));
        Assert.NotNull(bll.GetById(other.id));
    }

    [Fact]
    public void GetAll_filters_and_orders()
    {
        // These are posted at hours 8, 9 and 10. The hidden one at 9 must drop out, and the other
        // two come back as 10 then 8.
        message older = Post(1, 8), hidden = Post(0, 9), newer = Post(1, 10);
        var shown = bll.GetAll("isshow = 1 and username = '" + username + "'", "addtime desc").Cast<message>().Select(m => m.id);
        Assert.Equal(new[] { newer.id, older.id }, shown);
        // Empty strings add no clauses, so this lists every row, including other tests' rows, and
        // only containment is checked.
        var all = bll.GetAll("", "").Cast<message>().Select(m => m.id);
        Assert.Empty(new[] { older.id, hidden.id, newer.id }.Except(all));
    }
}
