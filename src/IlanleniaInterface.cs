/*
 * Declares the contract, under a fixed GUID for interop, for creating, showing, hiding, querying
 * and closing a form and reading its waiting message.
 */
using System;
using System.Runtime.InteropServices;

namespace lanlenia
    {
    [Guid("9AB8EFBB-B0D9-48f0-B50E-4AAB57F00CCA")]
    public interface IlanleniaInterface
        {
        void showForm();
        void hideForm();
        bool init();
        bool isShown();
        void closeUp();
        bool exists();
        String getMessageWaiting();
        }
    }
