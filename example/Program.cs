using System;
using BLL;
using Model;

// Posts a message from the arguments (title, name, content), then lists the shown messages, newest first.
messageBLL bll = new messageBLL();
// With fewer than three arguments this throws before anything is posted.
bll.Add(new message { title = args[0], username = args[1], content = args[2], addtime = DateTime.Now, isshow = 1 });
foreach (message ms in bll.GetAll("isshow = 1", "addtime desc"))
{
    Console.WriteLine(ms.addtime + " " + ms.username + ": " + ms.title + " - " + ms.content);
}
