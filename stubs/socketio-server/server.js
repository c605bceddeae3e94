// Stand-in for the game's Socket.IO server: loopback only, port from argv[2] or SIO_PORT (0 picks a
// free one). Answers "pingpong", echoes every other event, acks when asked; "drop" makes it
// disconnect that socket. Prints one line per connect, event and disconnect for the tests to read.
const { createServer } = require("http");
const { Server } = require("socket.io");

const http = createServer();
const io = new Server(http);

function handle(socket) {
    const nsp = socket.nsp.name;
    console.log(`connect ${nsp} ${socket.id}`);
    socket.onAny((event, ...args) => {
        const ack = typeof args[args.length - 1] === "function" ? args.pop() : null;
        console.log(`event ${nsp} ${event} ${JSON.stringify(args)}`);
        if (event === "drop") {
            socket.disconnect(true);
            return;
        }
        if (ack) {
            ack(...args);
        }
        socket.emit(event, ...args);
    });
    socket.on("disconnect", (reason) => console.log(`disconnect ${nsp} ${reason}`));
}

io.on("connection", handle);
io.of(/^\/.+$/).on("connection", handle);

http.listen(Number(process.argv[2] || process.env.SIO_PORT || 0), "127.0.0.1", () => {
    console.log(`listening ${http.address().port}`);
});
