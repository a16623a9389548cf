#!/usr/bin/env python3
"""Stand-in for SQL Server LocalDB (the reports' Dados.mdf): a small TDS server on 127.0.0.1
backed by SQLite, for Mono's SqlClient, which speaks TDS over TCP only.

Usage: python3 stubs/localdb.py PORT SCHEMA.sql DATABASE.sqlite
A new database file gets its tables from the schema file. The file is attached as schema "dbo",
so dbo.X and [dbo].[X] resolve. It answers what the reports send: SQL batches and parameterised
commands (sp_executesql), with result sets of text and float columns.
"""
import socket
import sqlite3
import struct
import sys
import threading

COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])


def b_varchar(texto):
    return bytes([len(texto)]) + texto.encode("utf-16-le")


def us_varchar(texto):
    return struct.pack("<H", len(texto)) + texto.encode("utf-16-le")


def done(token, status, linhas):
    return bytes([token]) + struct.pack("<HHQ", status, 0xC1, linhas)


def envchange(tipo, novo, antigo):
    corpo = bytes([tipo]) + novo + antigo
    return b"\xE3" + struct.pack("<H", len(corpo)) + corpo


def erro(mensagem):
    corpo = struct.pack("<iBB", 50000, 1, 16) + us_varchar(mensagem) + b_varchar("localdb") + b_varchar("") + struct.pack("<i", 1)
    return b"\xAA" + struct.pack("<H", len(corpo)) + corpo


class Leitor:
    def __init__(self, dados):
        self.dados, self.pos = dados, 0

    def le(self, n):
        parte = self.dados[self.pos:self.pos + n]
        self.pos += n
        return parte

    def u8(self):
        return self.le(1)[0]

    def u16(self):
        return struct.unpack("<H", self.le(2))[0]

    def texto(self, caracteres):
        return self.le(caracteres * 2).decode("utf-16-le")


def le_parametro(leitor):
    """One RPC parameter: name, status, TYPE_INFO and value."""
    nome = leitor.texto(leitor.u8())
    leitor.u8()
    tipo = leitor.u8()
    if tipo in (0xE7, 0xEF, 0xA7, 0xAF):  # nvarchar, nchar, varchar, char
        maximo = leitor.u16()
        leitor.le(5)
        codificacao = "utf-16-le" if tipo in (0xE7, 0xEF) else "cp1252"
        if maximo == 0xFFFF:  # (max): partially length-prefixed chunks
            if struct.unpack("<Q", leitor.le(8))[0] == 0xFFFFFFFFFFFFFFFF:
                return nome, None
            partes = b""
            while True:
                tamanho = struct.unpack("<I", leitor.le(4))[0]
                if tamanho == 0:
                    return nome, partes.decode(codificacao)
                partes += leitor.le(tamanho)
        tamanho = leitor.u16()
        return nome, None if tamanho == 0xFFFF else leitor.le(tamanho).decode(codificacao)
    if tipo in (0x26, 0x6D, 0x68):  # intn, floatn, bitn
        leitor.u8()
        tamanho = leitor.u8()
        bruto = leitor.le(tamanho)
        if tamanho == 0:
            return nome, None
        if tipo == 0x6D:
            return nome, struct.unpack("<d" if tamanho == 8 else "<f", bruto)[0]
        return nome, int.from_bytes(bruto, "little", signed=True)
    raise ValueError("tipo de parâmetro não suportado: 0x%02X" % tipo)


def resultado(cursor, token):
    """COLMETADATA, ROWs and the DONE (batch) or DONEPROC (RPC) token of one statement."""
    if cursor.description is None:
        return done(token, 0x10, max(cursor.rowcount, 0))
    linhas = cursor.fetchall()
    colunas = [d[0] for d in cursor.description]
    reais = [any(isinstance(l[i], (int, float)) for l in linhas) and
             all(l[i] is None or isinstance(l[i], (int, float)) for l in linhas) for i in range(len(colunas))]
    saida = b"\x81" + struct.pack("<H", len(colunas))
    for nome, real in zip(colunas, reais):
        tipo = b"\x6D\x08" if real else b"\xE7\x40\x1F" + COLLATION
        saida += struct.pack("<IH", 0, 0x0009) + tipo + b_varchar(nome)
    for linha in linhas:
        saida += b"\xD1"
        for valor, real in zip(linha, reais):
            if real:
                saida += b"\x00" if valor is None else b"\x08" + struct.pack("<d", float(valor))
            elif valor is None:
                saida += b"\xFF\xFF"
            else:
                bruto = str(valor).encode("utf-16-le")
                saida += struct.pack("<H", len(bruto)) + bruto
    return saida + done(token, 0x10, len(linhas))


class Sessao(threading.Thread):
    def __init__(self, conexao, arquivo):
        super().__init__(daemon=True)
        self.conexao, self.arquivo = conexao, arquivo

    def recebe(self):
        """A whole message: packets until the one with the end-of-message bit."""
        tipo, mensagem = None, b""
        while True:
            cabecalho = self.recebe_bytes(8)
            if cabecalho is None:
                return None, None
            tipo, status, tamanho = cabecalho[0], cabecalho[1], struct.unpack(">H", cabecalho[2:4])[0]
            mensagem += self.recebe_bytes(tamanho - 8) or b""
            if status & 0x01:
                return tipo, mensagem

    def recebe_bytes(self, n):
        dados = b""
        while len(dados) < n:
            parte = self.conexao.recv(n - len(dados))
            if not parte:
                return None
            dados += parte
        return dados

    def envia(self, corpo, tipo=0x04):
        tamanho_max = 4096 - 8
        partes = [corpo[i:i + tamanho_max] for i in range(0, len(corpo), tamanho_max)] or [b""]
        for i, parte in enumerate(partes):
            status = 0x01 if i == len(partes) - 1 else 0x00
            self.conexao.sendall(struct.pack(">BBHHBB", tipo, status, len(parte) + 8, 0, (i + 1) % 256, 0) + parte)

    def executa(self, instrucao, parametros=None):
        cursor = self.banco.cursor()
        cursor.execute(instrucao, parametros or {})
        return cursor

    def run(self):
        self.banco = sqlite3.connect(":memory:", isolation_level=None, timeout=30, check_same_thread=False)
        self.banco.execute("ATTACH DATABASE ? AS dbo", (self.arquivo,))
        try:
            while True:
                tipo, mensagem = self.recebe()
                if tipo is None:
                    return
                if tipo == 0x12:  # PRELOGIN: version, encryption not supported, instance, thread, MARS
                    opcoes = [(0x00, bytes([15, 0, 0, 0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"), (0x03, b""), (0x04, b"\x00")]
                    deslocamento, cabecalho, dados = 5 * len(opcoes) + 1, b"", b""
                    for token, valor in opcoes:
                        cabecalho += struct.pack(">BHH", token, deslocamento + len(dados), len(valor))
                        dados += valor
                    self.envia(cabecalho + b"\xFF" + dados)
                elif tipo == 0x10:  # LOGIN7: any user is accepted
                    ack = b"\x01" + bytes([0x74, 0x00, 0x00, 0x04]) + b_varchar("localdb") + bytes([15, 0, 0, 0])
                    self.envia(envchange(1, b_varchar("Dados"), b_varchar("master")) +
                               envchange(7, bytes([5]) + COLLATION, b"\x00") +
                               b"\xAD" + struct.pack("<H", len(ack)) + ack +
                               envchange(4, b_varchar("4096"), b_varchar("4096")) + done(0xFD, 0, 0))
                elif tipo == 0x01:  # SQL batch
                    self.envia(self.batch(mensagem))
                elif tipo == 0x03:  # RPC: sp_executesql
                    self.envia(self.rpc(mensagem))
                elif tipo == 0x06:  # attention
                    self.envia(done(0xFD, 0x20, 0))
        except (ConnectionError, OSError):
            return
        finally:
            self.conexao.close()

    def batch(self, mensagem):
        cabecalhos = struct.unpack("<I", mensagem[:4])[0]
        texto = mensagem[cabecalhos:].decode("utf-16-le")
        try:
            return resultado(self.executa(texto), 0xFD)
        except (sqlite3.Error, ValueError) as e:
            return erro(str(e)) + done(0xFD, 0x02, 0)

    def rpc(self, mensagem):
        leitor = Leitor(mensagem)
        leitor.pos = struct.unpack("<I", mensagem[:4])[0]
        try:
            if leitor.u16() != 0xFFFF or leitor.u16() != 10:
                raise ValueError("só sp_executesql é atendido")
            leitor.u16()
            parametros = []
            while leitor.pos < len(mensagem):
                parametros.append(le_parametro(leitor))
            instrucao = parametros[0][1]
            valores = {nome.lstrip("@"): valor for nome, valor in parametros[2:]}
            return resultado(self.executa(instrucao, valores), 0xFE)
        except (sqlite3.Error, ValueError) as e:
            return erro(str(e)) + done(0xFE, 0x02, 0)


def cria_tabelas(esquema, arquivo):
    banco = sqlite3.connect(":memory:")
    banco.execute("ATTACH DATABASE ? AS dbo", (arquivo,))
    existentes = banco.execute("SELECT COUNT(*) FROM dbo.sqlite_master").fetchone()[0]
    if existentes == 0:
        with open(esquema, encoding="utf-8-sig") as f:
            banco.executescript(f.read())
    banco.close()


if __name__ == "__main__":
    porta, esquema, arquivo = int(sys.argv[1]), sys.argv[2], sys.argv[3]
    cria_tabelas(esquema, arquivo)
    servidor = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    servidor.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    servidor.bind(("127.0.0.1", porta))
    servidor.listen(16)
    while True:
        conexao, _ = servidor.accept()
        Sessao(conexao, arquivo).start()
