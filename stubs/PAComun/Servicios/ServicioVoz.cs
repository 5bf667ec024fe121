// Stand-in for PAComun's voice service (alarm-system domain): the requests to the voice engine and its answers. No voice engine
// is installed, so nothing answers them.
using PGNucleo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PAComun.ServicioVoz
{
    public enum TVozPorDefecto
    {
        NuevoEventoAlarma = 1,
        HayEventosPendientes = 2
    }

    // Audio as 16-bit mono PCM samples at 8 kHz.
    public class MensajeAudio
    {
        public short[] Muestras { get; set; } = new short[0];

        public void ConvertirAWav(MemoryStream destino)
        {
            BinaryWriter w = new BinaryWriter(destino, Encoding.ASCII, true);
            int bytes = Muestras.Length * 2;
            w.Write(Encoding.ASCII.GetBytes("RIFF"));
            w.Write(36 + bytes);
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16);
            w.Write((short)1);
            w.Write((short)1);
            w.Write(8000);
            w.Write(16000);
            w.Write((short)2);
            w.Write((short)16);
            w.Write(Encoding.ASCII.GetBytes("data"));
            w.Write(bytes);
            Array.ForEach(Muestras, w.Write);
            w.Flush();
        }
    }

    public class MensajePregrabado
    {
        public MensajePregrabado(int id, string texto, string textoLocucion)
        {
            ID = id;
            Texto = texto;
            TextoLocucion = textoLocucion;
        }

        public int ID { get; }
        public string Texto { get; }
        public string TextoLocucion { get; }
    }

    public class SVPeticionMensajeVoz : PGEvento
    {
        public string Mensaje { get; set; }
    }

    public class SVPeticionMensajePregrabado : PGEvento
    {
        public Guid GUID { get; set; } = Guid.NewGuid();
        public int IDMensaje { get; set; }
    }

    public class SVSolicitarMensajesPregrabados : PGEvento
    {
    }

    public class SVRespuestaMensajesPregrabados : PGEvento
    {
        public List<MensajePregrabado> Mensajes { get; set; } = new List<MensajePregrabado>();
    }

    public class SVRespuestaAudioGenerado : PGEvento
    {
        public int IDMensaje { get; set; }
        public MensajeAudio Audio { get; set; }
    }
}
