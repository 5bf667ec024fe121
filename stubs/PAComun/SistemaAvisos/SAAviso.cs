// Stand-in for PAComun's SAAviso (alarm-system domain): an alarm, task or message with its origin, reference, destinations, place,
// texts, priority, motive and programme; read from and written to a BD.SBA_Aviso row.
using System;
using System.Collections.Generic;
using System.Linq;
using BD;
using PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;

namespace PAComun.SistemaAvisos
{
    public class SAAviso
    {
        public class SADatosXML
        {
            public List<int> AccionesNoPermitidas { get; set; } = new List<int>();
        }

        public int? IDAviso { get; set; }

        public int IDTipoAviso { get; set; }

        public DateTime FechaCreacion { get; set; } = DateTime.Now;

        public SAActorAviso Origen { get; set; }

        public int? IdTipoRecursoOrigen { get; set; }

        public SAActorAviso Referencia { get; set; }

        public List<SAActorAviso> Destinos { get; set; } = new List<SAActorAviso>();

        public SATipoAsignacionAviso TipoAsignacion { get; set; }

        public int? IDZona { get; set; }

        public int? IDHabitacion { get; set; }

        public int? IDTerminal { get; set; }

        public string Texto { get; set; }

        public string TextoExtra { get; set; }

        public int Prioridad { get; set; }

        public SAMotivoCodificacion Motivo { get; set; }

        public TimeSpan? HoraFinEsperada { get; set; }

        // HoraFinEsperada as text ("hh:mm:ss"), the form it is kept in.
        public string Internal_CadenaHoraFinEsperada
        {
            get { return HoraFinEsperada?.ToString(); }
            set { HoraFinEsperada = string.IsNullOrEmpty(value) ? (TimeSpan?)null : TimeSpan.Parse(value); }
        }

        public bool AtenderAlarmaSoloDesdeTerminal { get; set; }

        public SADatosXML DatosXML { get; set; } = new SADatosXML();

        public SAProgramacionAviso Programacion { get; set; } = new SAProgramacionAviso_Inmediato();

        public static SAAviso DeBD(SBA_Aviso aviso)
        {
            return DeBD(aviso, null);
        }

        // dc: the context to read the motive with (a new one when null).
        public static SAAviso DeBD(SBA_Aviso aviso, BDDataContext dc)
        {
            if (aviso == null)
                return null;
            SAMotivoCodificacion motivo = null;
            if (aviso.IDTipoMotivoAccion.HasValue)
            {
                BDDataContext contexto = dc ?? new BDDataContext();
                SBA_TipoMotivoAccion bdMotivo = contexto.SBA_TipoMotivoAccions.FirstOrDefault(m => m.ID == aviso.IDTipoMotivoAccion.Value);
                motivo = bdMotivo == null ? null : SAMotivoCodificacion.DeBD(bdMotivo);
                Dictionary<int, string> valores = aviso.LeerValoresMotivo();
                motivo?.ListaParametros.Where(p => valores.ContainsKey(p.ID)).ToList().ForEach(p => p.ValorSerializable = valores[p.ID]);
                if (dc == null)
                    contexto.Dispose();
            }
            return new SAAviso
            {
                IDAviso = aviso.ID,
                IDTipoAviso = aviso.IDTipoAviso,
                FechaCreacion = aviso.FechaCreacion,
                Texto = aviso.Texto,
                TextoExtra = aviso.TextoExtra,
                Prioridad = aviso.Prioridad,
                Origen = aviso.IDTipoOrigen != 0 ? SAActorAviso.De((SATipoActor)aviso.IDTipoOrigen, aviso.IDOrigen) : new SAActorAviso_Sistema(),
                Referencia = aviso.IDReferencia.HasValue && aviso.IDTipoReferencia.HasValue
                    ? SAActorAviso.De((SATipoActor)aviso.IDTipoReferencia.Value, aviso.IDReferencia.Value) : null,
                Destinos = aviso.LeerDestinos(),
                IDZona = aviso.IDZona,
                IDTerminal = aviso.IDTerminal,
                Motivo = motivo,
                TipoAsignacion = (SATipoAsignacionAviso)aviso.TipoAsignacion,
                HoraFinEsperada = aviso.HoraFinEsperada,
                Programacion = aviso.LeerProgramacion() ?? new SAProgramacionAviso_Inmediato()
            };
        }

        // Writes the aviso into a row (a new one is alive).
        public void EscribirEnBD(SBA_Aviso aviso)
        {
            if (IDAviso == null)
                aviso.Vivo = true;
            aviso.IDTipoAviso = IDTipoAviso;
            aviso.FechaCreacion = FechaCreacion;
            aviso.Texto = Texto;
            aviso.TextoExtra = TextoExtra;
            aviso.Prioridad = Prioridad;
            aviso.IDTipoOrigen = Origen?.IDTipoActor ?? 0;
            aviso.IDOrigen = Origen?.ID ?? 0;
            aviso.IDTipoReferencia = Referencia?.IDTipoActor;
            aviso.IDReferencia = Referencia?.ID;
            aviso.EscribirDestinos(Destinos);
            aviso.IDZona = IDZona;
            aviso.IDTerminal = IDTerminal;
            aviso.IDTipoMotivoAccion = Motivo?.ID;
            aviso.EscribirValoresMotivo(Motivo?.ListaParametros.ToDictionary(p => p.ID, p => p.ValorSerializable));
            aviso.TipoAsignacion = (int)TipoAsignacion;
            aviso.HoraFinEsperada = HoraFinEsperada;
            aviso.EscribirProgramacion(Programacion);
        }

        internal SAAviso Clonar()
        {
            SAAviso copia = (SAAviso)MemberwiseClone();
            copia.Destinos = new List<SAActorAviso>(Destinos);
            copia.DatosXML = new SADatosXML { AccionesNoPermitidas = new List<int>(DatosXML.AccionesNoPermitidas) };
            copia.Programacion = Programacion?.Clonar();
            return copia;
        }
    }
}
