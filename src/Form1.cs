/*
 * A window with a multiline text box and a Send button, where each click queues the box's text and
 * clears the box. getWaitingMessage returns the queued texts oldest first and returns null when
 * none remain. cleanUp discards any unread texts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lanlenia
    {
    public class Form1 : Form
        {
        public bool m_inited;
        private Queue<String> m_messages = new Queue<String>();
        private TextBox m_text = new TextBox();

        public Form1()
            {
            Text = "Sms";
            m_text.Multiline = true;
            m_text.Dock = DockStyle.Fill;
            Button send = new Button();
            send.Text = "Send";
            send.Dock = DockStyle.Bottom;
            send.Click += delegate { m_messages.Enqueue(m_text.Text); m_text.Clear(); };
            // The test reads Controls[0] as the text box and Controls[1] as the button, so this
            // add order must stay.
            Controls.Add(m_text);
            Controls.Add(send);
            }

        public void showMe()
            {
            Show();
            }

        public void hideMe()
            {
            Hide();
            }

        public bool isShown()
            {
            return Visible;
            }

        public String getWaitingMessage()
            {
            return m_messages.Count > 0 ? m_messages.Dequeue() : null;
            }

        public void cleanUp()
            {
            m_messages.Clear();
            }
        }
    }
