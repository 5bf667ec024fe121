// Stand-in for BD's SBA_Aviso row: an aviso (message, task or alarm) as the alarm server stores it; destinations, programme and motive values kept as XML.
using System;
using System.Collections.Generic;
using System.Data.Linq;
using PAComun.SistemaAvisos;
using PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;

namespace BD
{
    public class SBA_Aviso : EntidadBD
    {
        public int ID { get; set; }
        public int IDTipoAviso { get; set; }
        public string Texto { get; set; }
        public string TextoExtra { get; set; }
        public DateTime FechaCreacion { get; set; }
        public bool Vivo { get; set; }
        public int Prioridad { get; set; }
        public int IDTipoOrigen { get; set; }
        public int IDOrigen { get; set; }
        public int? IDTipoReferencia { get; set; }
        public int? IDReferencia { get; set; }
        public int? IDZona { get; set; }
        public int? IDTerminal { get; set; }
        public int? IDTipoMotivoAccion { get; set; }
        public int TipoAsignacion { get; set; }
        public TimeSpan? HoraFinEsperada { get; set; }
        public string Destinos { get; set; }
        public string Programacion { get; set; }
        // The values of the motive's parameters chosen for this aviso, by parameter ID.
        public string ValoresMotivo { get; set; }

        public SBA_TipoAviso SBA_TipoAviso
        {
            get => Uno<SBA_TipoAviso>(nameof(SBA_TipoAviso), t => t.ID == IDTipoAviso);
            set => AsignarUno(nameof(SBA_TipoAviso), value, v => IDTipoAviso = v?.ID ?? 0);
        }

        public EntitySet<SBA_DisparoAviso> SBA_DisparoAvisos => Varios<SBA_DisparoAviso>(d => d.IDAviso == ID);

        public List<SAActorAviso> LeerDestinos()
        {
            return (List<SAActorAviso>)SerializadorXml.Leer(Destinos, typeof(List<SAActorAviso>)) ?? new List<SAActorAviso>();
        }

        public void EscribirDestinos(List<SAActorAviso> destinos)
        {
            Destinos = SerializadorXml.Escribir(destinos, typeof(List<SAActorAviso>));
        }

        public SAProgramacionAviso LeerProgramacion()
        {
            return (SAProgramacionAviso)SerializadorXml.Leer(Programacion, typeof(SAProgramacionAviso));
        }

        public void EscribirProgramacion(SAProgramacionAviso programacion)
        {
            Programacion = SerializadorXml.Escribir(programacion, typeof(SAProgramacionAviso));
        }

        public Dictionary<int, string> LeerValoresMotivo()
        {
            return (Dictionary<int, string>)SerializadorXml.Leer(ValoresMotivo, typeof(Dictionary<int, string>)) ?? new Dictionary<int, string>();
        }

        public void EscribirValoresMotivo(Dictionary<int, string> valores)
        {
            ValoresMotivo = SerializadorXml.Escribir(valores, typeof(Dictionary<int, string>));
        }
    }
}
