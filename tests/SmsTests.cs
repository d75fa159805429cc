/*
 * Tests drive the lanlenia interface as a caller would. One test checks that calls made before
 * init return without throwing and that a second init reports false. The other runs the form on an
 * STA thread through a one-shot timer script, then checks that closeUp leaves nothing existing.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using lanlenia;
using Xunit;

public class SmsTests
    {
    IlanleniaInterface m_sms = new lanleniaImplementation();
    /// <summary>
    /// Starts non-null, so formRound fails unless useForm reaches its last step and clears it.
    /// </summary>
    Exception m_error = new Exception();

    [Fact]
    public void initBeforeShow()
        {
        Assert.False(m_sms.exists());
        Assert.Null(m_sms.getMessageWaiting());
        m_sms.hideForm();
        m_sms.closeUp();
        Assert.True(m_sms.init());
        Assert.False(m_sms.init());
        Assert.True(m_sms.exists());
        }

    [Fact]
    public void formRound()
        {
        Thread thread = new Thread(() =>
            {
            m_sms.init();
            m_sms.closeUp();
            m_sms.init();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Tick runs only while this thread pumps messages, and stopping first keeps the script
            // from running twice.
            timer.Tick += delegate { timer.Stop(); useForm(); m_sms.closeUp(); };
            timer.Start();
            m_sms.showForm();
            });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // A thirty-second limit stops a message loop that never exits from hanging the run.
        Assert.True(thread.Join(30000));
        Assert.Null(m_error);
        Assert.False(m_sms.exists());
        }

    void useForm()
        {
        try
            {
            // Relies on this being the only open form.
            Form form = Application.OpenForms[0];
            Control text = form.Controls[0];
            Button send = (Button)form.Controls[1];
            text.Text = "one";
            send.PerformClick();
            text.Text = "two";
            send.PerformClick();
            Assert.True(m_sms.isShown());
            Assert.Equal("one", m_sms.getMessageWaiting());
            Assert.Equal("two", m_sms.getMessageWaiting());
            Assert.Null(m_sms.getMessageWaiting());
            m_sms.hideForm();
            Assert.False(m_sms.isShown());
            m_sms.showForm();
            Assert.True(m_sms.isShown());
            m_error = null;
            }
        catch (Exception e)
            {
            m_error = e;
            }
        }
    }
