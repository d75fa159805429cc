/*
 * Wraps at most one Form1 in m_form, which init creates; until then every other method shows an
 * error, does nothing or returns false or null. The first showForm runs the form as the
 * application's main window and blocks until its message loop ends, then drops it. Later calls
 * only re-show it. closeUp closes the form and, if a loop is running, ends it.
 */
using System;
using System.Runtime.InteropServices;

namespace lanlenia
{
    [System.Runtime.InteropServices.Guid("AA7914BA-711D-4889-9AB0-8C27600C5282")]
    public class lanleniaImplementation : IlanleniaInterface
        {
        /// <summary>
        /// Null before init, after a run form's loop returns, and after closeUp on a form never
        /// run.
        /// </summary>
        private Form1 m_form = null;

        public bool init()
            {
            // init
            if (m_form == null)
                {
                m_form = new Form1();
                return true;
                }

            // A second init keeps the existing form and returns false.
            return false;
            }

        public void showForm ()
            {
            if (m_form == null)
                {
                System.Windows.Forms.MessageBox.Show("Please initialize Sms component first", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
                }
            
            if (m_form.m_inited)
                {
                m_form.showMe();
                }
            else
                {
                m_form.m_inited = true;
                // Blocks until the loop exits, such as after closeUp calls Application.Exit.
                System.Windows.Forms.Application.Run(m_form);
                m_form = null;
                }
            }

        public void hideForm()
            {
            if (m_form == null)
                return;
            
            m_form.hideMe(); 
            }

        public void closeUp()
            {
            if (m_form == null)
                return;

            m_form.cleanUp(); 
            m_form.Close();
            // A form never run has no message loop to end, so it is just dropped.
            if (!m_form.m_inited)
                {
                m_form = null;
                return;
                }
            // m_form is not cleared here; showForm clears it once Run returns.
            System.Threading.Thread.Sleep(200);
            System.Windows.Forms.Application.Exit();
            }

        public String getMessageWaiting()
            {
            if (m_form == null) return null;

            return m_form.getWaitingMessage();
            }

        public bool isShown()
            {
            if (m_form == null)
                return false;

            return m_form.isShown();
            }

        public bool exists()
            {
            if (m_form == null)
                return false;

            return true;
            }
        }
    }
