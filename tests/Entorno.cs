using BD;
using Host;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_Avisos.Tests
{
    /// <summary>
    /// What a test starts from: the seed data anew, the host signed in as a user, and the message boxes answered and recorded.
    /// </summary>
    public sealed class Entorno : IDisposable
    {
        public FPrincipal Principal { get; }

        /// <summary>Each message box shown, as "título: texto".</summary>
        public List<string> Mensajes { get; } = new List<string>();

        /// <summary>The answer given to the questions of the message boxes.</summary>
        public bool RespuestaPreguntas { get; set; } = true;

        public Entorno(string usuario = "laura")
        {
            foreach (Form abierta in Application.OpenForms.Cast<Form>().ToList())
                abierta.Dispose(); // left by earlier tests: the windows reach the container as Application.OpenForms[0]
            BDDataContext.ReiniciarDatos();
            // Every message box is answered here without being shown. RespuestaPreguntas is read
            // on each call, so a test can change the answer after construction.
            PGMessageBox.Respuesta = (texto, titulo) =>
            {
                Mensajes.Add(titulo + ": " + texto);
                return RespuestaPreguntas;
            };
            Principal = new FPrincipal(usuario);
            Principal.Show();
        }

        public void Dispose()
        {
            Application.DoEvents(); // the server's answers still on their way go to this test's windows, not to the next test's
            Principal.Dispose();
            // Cleared so that no later test records into this instance's list or gets a dialog
            // answer set by this test.
            PGMessageBox.Respuesta = null;
            PGDialogoModal.Respuesta = null;
        }
    }
}
