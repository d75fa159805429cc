// Stands in for the COM caller: runs each line of standard input on this one thread.
using System;
using System.Collections.Concurrent;
using System.Threading;
using lanlenia;

class Program
    {
    /// <summary>
    /// One shared instance, called only from this STA thread by both the timer handler and the
    /// consuming loop.
    /// </summary>
    static IlanleniaInterface m_sms = new lanleniaImplementation();
    static BlockingCollection<String> m_lines = new BlockingCollection<String>();

    [STAThread]
    static void Main()
        {
        // ReadLine blocks, so reading runs on its own thread, and CompleteAdding at end of input
        // lets the loop below finish.
        new Thread(() =>
            {
            String line;
            while ((line = Console.ReadLine()) != null)
                m_lines.Add(line);
            m_lines.CompleteAdding();
            }).Start();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        // Ticks arrive only when this thread pumps messages, and TryTake never blocks, so the
        // handler cannot stall the pump.
        timer.Tick += delegate
            {
            String line;
            while (m_lines.TryTake(out line))
                run(line);
            };
        timer.Start();
        // Blocks until a line arrives, and each line is taken once, either here or by the timer.
        foreach (String line in m_lines.GetConsumingEnumerable())
            run(line);
        }

    static void run(String line)
        {
        // Lines that match no case are ignored.
        switch (line)
            {
            case "init": Console.WriteLine(m_sms.init()); break;
            case "show": m_sms.showForm(); break;
            case "hide": m_sms.hideForm(); break;
            case "shown": Console.WriteLine(m_sms.isShown()); break;
            case "exists": Console.WriteLine(m_sms.exists()); break;
            case "get": Console.WriteLine(m_sms.getMessageWaiting() ?? "(none)"); break;
            case "close": m_sms.closeUp(); break;
            }
        }
    }
